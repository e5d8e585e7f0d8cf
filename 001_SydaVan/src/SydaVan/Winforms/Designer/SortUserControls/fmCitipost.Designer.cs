using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmCitipost
    {
        public fmCitipost()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            citipostOpts = new ucCitipost();
            btnOK = new ButtonX();
            btnCancel = new ButtonX();
            DesignerLayout.Dialog(this, "Citipost", citipostOpts, btnOK, btnCancel);
        }
    }
}
