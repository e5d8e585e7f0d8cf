/*
 * A form with a button, a panel and a check box, exposing a settable DoNotDisplayAgain flag.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.SwiftSort
{
  public partial class frmHowToProgress : Office2007Form
  {
    private System.ComponentModel.IContainer components;
    private ButtonX buttonX1;
    private PanelEx panelEx1;
    private CheckBoxX checkBoxX1;

    public bool DoNotDisplayAgain
    {
      get;
      set;
    }
  }
}
