/*
 * Lets the user choose between activating a licence on this machine through frmActivate and
 * leasing one from a server through frmConfigServer, and keeps whichever licence that dialog
 * produced. The caller reads the outcome from Licence and ActivatedOffline after ShowDialog. The
 * no-licence button restores the licence passed to the constructor and closes with Cancel.
 */
using Cysalin.LimeLicense;

using System;
using System.Windows.Forms;

namespace Cysalin.LimeLicence.Forms
{
    public partial class frmLicenceSelection:System.Windows.Forms.Form
    {
        private ProxySettings _proxy;
        private ILicence _originalLicence;
        /// <summary>
        /// Public field the caller must set before cmdParam is clicked, as both child dialogs are
        /// built from it.
        /// </summary>
        public  LicenceInfo LicenceInfo;
        private LicenceBandMethod _bandMethod;
        public bool ActivatedOffline;
        /// <summary>
        /// Starts as the original licence and is replaced by each child dialog's licence, even a
        /// null or invalid one; the Licence property returns it.
        /// </summary>
        private LimeLicense.ILicence hiredDemoLicence;
        private System.ComponentModel.IContainer components = null;
        private Label lblKeyNotRetrieved;
        private Button cmdNoLicence;
        private Button cmdParam;
        private GroupBox panel1;
        private RadioButton rd1;
        private RadioButton rd2;
        private Label uiKeypadLabel1;

        /// <summary>originalLicence is the licence held before; it stays when no new one is picked.</summary>
        public frmLicenceSelection(ILicence originalLicence)
        {
            InitializeComponent();
            _originalLicence = originalLicence;
            hiredDemoLicence = originalLicence;
        }

        public ProxySettings ProxySettings
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        public LicenceBandMethod LicenceBandMethod
        {
            get { return _bandMethod; }
            set { _bandMethod = value; }
        }

        public ILicence Licence
        {
            get { return hiredDemoLicence; }
            set { hiredDemoLicence = value; }
        }

        /// <summary>Opens the dialog for the picked kind: activation of this machine or a server lease.</summary>
        private void cmdParam_Click(object sender, EventArgs e)
        {
            if (rd1.Checked)
            {
                using (var form = new frmActivate { LicenceInfo = LicenceInfo, LicenceBandMethod = _bandMethod, ProxySettings = _proxy })
                {
                    form.ShowDialog(this);
                    // Taken once the child dialog closes, whatever its result, so a cancelled
                    // activation still replaces the held licence.
                    hiredDemoLicence = form.LimeLmLicence;
                    ActivatedOffline = form.ActivatedOffline;
                }
            }
            else
            {
                using (var form = new frmConfigServer(LicenceInfo, _bandMethod))
                {
                    form.ShowDialog(this);
                    hiredDemoLicence = form.LimeLmLicence;
                }
            }
            // The warning shows and the form stays open when the child gave no licence or an
            // invalid one; otherwise the form closes with OK.
            lblKeyNotRetrieved.Visible = hiredDemoLicence == null || !hiredDemoLicence.Valid;
            if (!lblKeyNotRetrieved.Visible)
                DialogResult = DialogResult.OK;
        }

        private void cmdNoLicence_Click(object sender, EventArgs e)
        {
            // Restores the constructor's licence even when a child dialog has replaced it.
            hiredDemoLicence = _originalLicence;
            DialogResult = DialogResult.Cancel;
        }
    }
}
