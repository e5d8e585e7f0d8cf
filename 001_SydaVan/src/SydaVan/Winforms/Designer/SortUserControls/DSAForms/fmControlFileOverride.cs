/*
 * Form for overriding control file values. It holds five setting values, an overridden flag and
 * the SystemSettings. Its designer controls are four text boxes, ten labels and two buttons in a
 * group box. The constants give a not-supplied text, an application name and a default interval
 * and count.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SydaVan.LL.Swift.Options.GeneralSettings;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
    /// Control file override form
    /// </summary>
    public class fmControlFileOverride : Form
    {
        #region Constants
        private const string NotSuppliedText = "Not Supplied";
        private const string ApplicationName = "SwiftSort";
        private const int DefaultInterval = 5000;
        private const int DefaultCount = 5;
        #endregion
        #region Fields

        private string _settingValue1;
        private string _settingValue2;
        private string _settingValue3;
        private string _settingValue4;
        private string _settingValue5;

        private bool _overridden;
        private SystemSettings _systemSettings;
        #endregion
        #region Designer Generated Items
        /// <summary>
        /// The designer pattern puts components in this container so they are disposed together
        /// with the form.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private Label label3;
        private Label label4;
        private TextBox textBox2;
        private Label label5;
        private Label label6;
        private TextBox textBox3;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox textBox4;
        private Button button1;
        private Button button2;
        #endregion
    }
}
