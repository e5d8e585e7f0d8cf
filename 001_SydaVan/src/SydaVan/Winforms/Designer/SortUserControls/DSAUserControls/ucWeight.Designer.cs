using System.Windows.Forms;
using DevComponents.Editors;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucWeight
    {
        private void InitializeComponent()
        {
            rbFixed = new RadioButton { Text = "Fixed weight", Checked = true };
            rbAllowMixed = new RadioButton { Text = "Allow mixed weights" };
            intWeight = new IntegerInput();
            DesignerLayout.Stack(this, rbFixed, rbAllowMixed, "Weight (g)", intWeight);
            rbFixed.CheckedChanged += (s, e) => FixedChanged?.Invoke();
            intWeight.ValueChanged += (s, e) => WeightChanged?.Invoke();
        }
    }
}
