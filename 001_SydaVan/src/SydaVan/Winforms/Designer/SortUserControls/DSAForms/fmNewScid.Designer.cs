using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    partial class fmNewScid
    {
        private void InitializeComponent()
        {
            textBoxX1 = new TextBoxX { Name = "textBoxX1" };
            textBoxX2 = new TextBoxX { Name = "textBoxX2" };
            textBoxX3 = new TextBoxX { Name = "textBoxX3" };
            textBoxX4 = new TextBoxX { Name = "textBoxX4" };
            textBoxX5 = new TextBoxX { Name = "textBoxX5" };
            labelX6 = new LabelX { Name = "labelX6", Height = 60 };
            panelEx1 = new PanelEx();
            DesignerLayout.Stack(panelEx1, "National SCID", textBoxX1, "Zonal SCID", textBoxX2, "Owner", textBoxX3, "Payer", textBoxX4, "Agent", textBoxX5, labelX6);
            btnOk = new ButtonX { Name = "btnOk" };
            btnCancel = new ButtonX();
            DesignerLayout.Dialog(this, "New Supply Chain ID", panelEx1, btnOk, btnCancel);
            btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            btnOk.Click += btnOk_Click;
        }
    }
}
