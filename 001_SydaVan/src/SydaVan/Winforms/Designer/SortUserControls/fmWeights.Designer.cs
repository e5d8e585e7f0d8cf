using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmWeights
    {
        private void InitializeComponent()
        {
            ucWeights1 = new ucWeights();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            DesignerLayout.Dialog(this, "Weights", ucWeights1, buttonX1, buttonX2);
        }
    }
}
