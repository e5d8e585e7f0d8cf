using System.Windows.Forms;

namespace SydaVan.SwiftSort
{
  public partial class frmWebBrowser
  {
    public frmWebBrowser()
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
      _browser = new WebBrowser();
      _browser.Dock = DockStyle.Fill;
      ClientSize = new System.Drawing.Size(800, 600);
      Controls.Add(_browser);
      Name = "frmWebBrowser";
    }
  }
}
