using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.SwiftSort
{
  public partial class frmHowToProgress
  {
    public frmHowToProgress()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      panelEx1 = new PanelEx();
      checkBoxX1 = new CheckBoxX();
      buttonX1 = new ButtonX();
      var steps = new Label();
      steps.Dock = DockStyle.Fill;
      steps.Text = "1. Add the input files on the Addresses tab and analyse them.\r\n"
                 + "2. Check the fields on the Example tab.\r\n"
                 + "3. Choose the carriers and services on the Sortation tab.\r\n"
                 + "4. Press Run.";
      panelEx1.Dock = DockStyle.Fill;
      panelEx1.Controls.Add(steps);
      checkBoxX1.Text = "Do not display this again";
      checkBoxX1.Width = 250;
      checkBoxX1.CheckedChanged += (s, e) => DoNotDisplayAgain = checkBoxX1.Checked;
      buttonX1.Text = "Close";
      buttonX1.DialogResult = DialogResult.OK;
      var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
      checkBoxX1.Location = new System.Drawing.Point(10, 8);
      buttonX1.Location = new System.Drawing.Point(300, 6);
      bottom.Controls.Add(checkBoxX1);
      bottom.Controls.Add(buttonX1);
      ClientSize = new System.Drawing.Size(400, 200);
      Controls.Add(panelEx1);
      Controls.Add(bottom);
      AcceptButton = buttonX1;
      StartPosition = FormStartPosition.CenterParent;
      Text = "How to progress";
      Name = "frmHowToProgress";
    }
  }
}
