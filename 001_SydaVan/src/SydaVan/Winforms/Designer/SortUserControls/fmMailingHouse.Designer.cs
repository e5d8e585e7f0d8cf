using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmMailingHouse
    {
        private void InitializeComponent()
        {
            ucMailingHouse1 = new ucMailingHouse();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            DesignerLayout.Dialog(this, "Mailing House", ucMailingHouse1, buttonX1, buttonX2);
        }
    }
}
