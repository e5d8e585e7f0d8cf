using System.Drawing;
using System.Windows.Forms;

namespace SydaVan.SwiftSort
{
  public partial class frmSplash
  {
    public frmSplash()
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
      var title = new Label();
      title.Dock = DockStyle.Fill;
      title.TextAlign = ContentAlignment.MiddleCenter;
      title.Font = new Font(FontFamily.GenericSansSerif, 24F, FontStyle.Bold);
      title.Text = Properties.Settings.Instance.ProgramName;
      ClientSize = new Size(420, 220);
      Controls.Add(title);
      FormBorderStyle = FormBorderStyle.None;
      StartPosition = FormStartPosition.CenterScreen;
      ShowInTaskbar = false;
      TopMost = true;
      Name = "frmSplash";
    }
  }
}
