using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucSecuredMailOptions
    {
        public ucSecuredMailOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            chkUseZonals = new CheckBoxX { Name = "chkUseZonals", Text = "Zonal" };
            dtpCollectionDate = new DateTimeInput();
            DesignerLayout.Stack(this, chkUseZonals, "Collection date", dtpCollectionDate);
        }
    }
}
