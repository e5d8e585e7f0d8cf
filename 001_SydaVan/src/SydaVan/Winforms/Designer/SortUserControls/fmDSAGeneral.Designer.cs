using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmDSAGeneral
    {
        private void InitializeComponent()
        {
            ucDSADetails1 = new ucDSADetails();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            DesignerLayout.Dialog(this, "DSA General", ucDSADetails1, buttonX1, buttonX2);
        }
    }
}
