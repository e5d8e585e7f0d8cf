/*
 * User control declaring the designer components container, which is disposed along with the
 * control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    /// <summary>
    /// Mail sub types control
    /// </summary>
    public class ucMailSubTypes : UserControl
    {
        #region Designer Generated!
        private IContainer components;
        #endregion
    }
}
