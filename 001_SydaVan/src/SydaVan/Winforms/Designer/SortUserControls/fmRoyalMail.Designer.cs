using DevComponents.DotNetBar;
using SydaVan.Winforms.Designer.SortUserControls.DSAUserControls;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmRoyalMail
    {
        private void InitializeComponent()
        {
            ucRoyalMailOptions1 = new ucRoyalMailOptions();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            DesignerLayout.Dialog(this, "Royal Mail", ucRoyalMailOptions1, buttonX1, buttonX2);
        }
    }
}
