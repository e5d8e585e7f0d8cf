/*
 * Partial form holding a WebBrowser control and a components container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SydaVan.SwiftSort
{
  public partial class frmWebBrowser : Form
  {
    private System.ComponentModel.IContainer components;
    private WebBrowser _browser;
  }
}
