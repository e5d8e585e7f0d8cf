using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    /// <summary>
    /// ucReturnPostcode is an extension of the Mailing Wizard that does two things
    /// <list type="bullet">
    /// <item><description><para>Allows the setting of the Return Postcode for certain DSAs.  This is the post code that will appear on the envelope.  It is an option which
    /// allows capturing a postcode that diverges from the sender address.</para></description></item>
    /// <item><description><para>Allows setting of returns mode, ie whether undelivered items should be returned to the sender.</para></description></item>
    /// </list>
    /// </summary>
    public partial class ucReturnPostcode : UserControl
    {
        private System.ComponentModel.IContainer components;
        private CheckBox chkReturnToSender;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPostcode;

        public event EventHandler ReturnToSenderChanged;

        public ucReturnPostcode()
        {
            InitializeComponent();
        }

        public bool ReturnToSender
        {
            get
            {
                return this.chkReturnToSender.Checked;
            }
            set
            {
                this.chkReturnToSender.Checked = value;
            }
        }

        /// <summary>
        /// The text is passed through as entered, with no formatting or validation.
        /// </summary>
        public string Postcode
        {
            get
            {
                return this.txtPostcode.Text;
            }
            set
            {
                this.txtPostcode.Text = value;
            }
        }
    }
}
