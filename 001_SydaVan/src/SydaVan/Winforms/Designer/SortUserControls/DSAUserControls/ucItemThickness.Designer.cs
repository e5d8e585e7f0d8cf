using System.Windows.Forms;
using DevComponents.Editors;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucItemThickness
    {
        private void InitializeComponent()
        {
            rbFixed = new RadioButton { Text = "Fixed thickness", Checked = true };
            rbVariable = new RadioButton { Text = "Variable thickness" };
            dblThickness = new DoubleInput { Name = "dblThickness" };
            DesignerLayout.Stack(this, rbFixed, rbVariable, "Thickness (mm)", dblThickness);
            dblThickness.ValueChanged += (s, e) => ThicknessChanged?.Invoke();
        }
    }
}
