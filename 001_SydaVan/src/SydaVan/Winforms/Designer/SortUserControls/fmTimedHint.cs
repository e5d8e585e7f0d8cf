/*
 * Office2007Form holding a PanelEx for a hint and a Windows Forms Timer, which raises Tick on the
 * UI thread.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Timer = System.Windows.Forms.Timer;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// Timed hint form
    /// </summary>
    public class fmTimedHint : Office2007Form
    {
        #region Fields
        private IContainer components;
        private PanelEx panelHint;
        private Timer hintTimer;
        #endregion
    }
}
