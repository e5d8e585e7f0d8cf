using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucWeights
    {
        public ucWeights()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            RBSingleWeight = new CheckBoxX { Name = "RBSingleWeight", Text = "Single weight" };
            intWeight = new IntegerInput { Name = "intWeight" };
            RBMixed = new CheckBoxX { Text = "Mixed weights" };
            intMixedWeightDefault = new IntegerInput();
            DesignerLayout.Stack(this, RBSingleWeight, "Weight (g)", intWeight, RBMixed, "Mixed default (g)", intMixedWeightDefault);
        }
    }
}
