using DevComponents.Editors;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucContentWeight
    {
        private void InitializeComponent()
        {
            intMaxWeight = new IntegerInput();
            DesignerLayout.Stack(this, "Maximum weight (g)", intMaxWeight);
            intMaxWeight.ValueChanged += (s, e) => MaxWeightChanged?.Invoke();
        }
    }
}
