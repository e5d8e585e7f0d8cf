using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmMailingBits
    {
        private void InitializeComponent()
        {
            ucMailingBits1 = new ucMailingBits();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            DesignerLayout.Dialog(this, "Mailing", ucMailingBits1, buttonX1, buttonX2);
        }
    }
}
