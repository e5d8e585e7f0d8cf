/*
 * A form with two buttons and a property grid inside group panels; callers set its FormCaption and
 * the SelectedObject as plain properties.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.SwiftSort.Defaults
{
  public partial class DefaultsEditor : Form
  {
    private System.ComponentModel.IContainer components;
    private GroupPanel groupPanel1;
    private ButtonX buttonX1;
    private ButtonX buttonX2;
    private GroupPanel groupPanel2;
    private AdvPropertyGrid advPropertyGrid1;

    public string FormCaption
    {
      get;
      set;
    }

    public object SelectedObject
    {
      get;
      set;
    }
  }
}
