using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucDSADetails
    {
        public ucDSADetails()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            textBoxX1 = new TextBoxX { Name = "textBoxX1", MaxLength = 10 };
            checkBoxX1 = new CheckBoxX { Name = "checkBoxX1", Text = "Machinable" };
            checkBoxX2 = new CheckBoxX { Name = "checkBoxX2", Text = "Undersize containers as STL" };
            DesignerLayout.Stack(this, "Job reference", textBoxX1, checkBoxX1, checkBoxX2);
        }
    }
}
