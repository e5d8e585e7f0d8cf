using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucTrayDepth
    {
        public ucTrayDepth()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            rbOnParade = new RadioButton { Text = "On parade" };
            rbSideOn = new RadioButton { Text = "Side on", Checked = true };
            tbxTrayDepth = new TextBoxX();
            DesignerLayout.Stack(this, rbOnParade, rbSideOn, "Tray depth", tbxTrayDepth);
            rbOnParade.CheckedChanged += (s, e) => ParadeChanged?.Invoke();
        }
    }
}
