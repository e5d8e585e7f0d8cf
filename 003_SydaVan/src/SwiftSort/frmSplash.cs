/*
 * Partial splash form that Form1 shows for about two seconds at start-up.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace SydaVan.SwiftSort
{
  public partial class frmSplash : Form
  {
    private System.ComponentModel.IContainer components;
  }
}
