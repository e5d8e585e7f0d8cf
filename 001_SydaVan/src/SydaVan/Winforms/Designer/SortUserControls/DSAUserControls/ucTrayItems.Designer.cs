using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucTrayItems
    {
        private void InitializeComponent()
        {
            txtMaxContent = new TextBoxX();
            lblMaxDepth = new Label { Text = "Maximum depth" };
            txtMaxDepth = new TextBoxX();
            DesignerLayout.Stack(this, "Maximum items", txtMaxContent, lblMaxDepth, txtMaxDepth);
            txtMaxContent.TextChanged += (s, e) => MaxItemsWeightChanged?.Invoke();
            txtMaxDepth.TextChanged += (s, e) => MaxItemsThicknessChanged?.Invoke();
        }
    }
}
