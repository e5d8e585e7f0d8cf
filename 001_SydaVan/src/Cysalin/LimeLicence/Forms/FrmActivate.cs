/*
 * Activates or deactivates a FixedLicence, either directly with the typed email address or through
 * request and response files. The Load handler builds the licence from LicenceInfo and
 * LicenceBandMethod, so both must be set before the form is shown. Each button handler passes the
 * bool returned by its licence call to ShowResult. ShowResult copies the licence's status and
 * ActivatedOffline flag into the form, redraws the captions through ShowLicence, and closes the
 * dialog with OK only when the call succeeded and the licence is now valid.
 */
using System;
using System.Windows.Forms;
using Cysalin.LimeLicense;

namespace Cysalin.LimeLicence.Forms
{
    public partial class frmActivate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until Load runs; LimeLmLicence returns it and Permissions reads through it, so both
        /// need the form to have loaded first.
        /// </summary>
        private FixedLicence _licence;
        private const string OFFLINE_ACTIVATE = "Activate";
        private const string OFFLINE_DEACTIVATE = "Deactivate";
        private const string SAVE_REQUEST = "Save Request File";
        private const string NOT_ACTIVATED = "Not Activated";
        private const string ACTIVATION_FAILED = "Activation failed";
        private const string SAVE_DEACTIVATION = "Save Deactivation File";
        private const string OFFLINE_TEXT = "Offline Activation";
        /// <summary>
        /// Copy of the licence's status taken at load and after every call, returned by
        /// ActivateLicenseStatus once the dialog has closed.
        /// </summary>
        private LicenceStatus _status;
        private bool _result;
        private LicenceInfo _info;
        private LicenceBandMethod _bandMethod;
        private ProxySettings _proxy;
        private bool _loaded;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cmdOffline;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private GroupBox grpLastActivation;
        private Label lblLastUpdate;
        private TextBox txtEmailAddress;
        private GroupBox grpResponseFile;
        private Button cmdSaveRequestFile;
        private Button cmdLocateResponseFile;
        private GroupBox grpRequestFile;
        private GroupBox grpTelephone;
        private GroupBox grpATwebPage;
        private Button cmdFreePhone;
        private Button cmdWebPages;
        private GroupBox grpLicenceDetails;
        private Label lblDetails;
        private Label lbl;
        private Label lblRef;
        private GroupBox grpServiceDateError;
        private Label lblServiceDateExpired;
        private Label lblServiceDateErrormsg;
        private LinkLabel linkLabelLicenceFAQ;

        /// <summary>
        /// The licence is read from LicenceInfo and LicenceBandMethod when the form loads.
        /// </summary>
        public frmActivate()
        {
            InitializeComponent();
        }

        public LicensePermissions Permissions =>  LimeLmLicence.Permissions;

        public FixedLicence LimeLmLicence => _licence;

        public LicenceStatus ActivateLicenseStatus
        {
            get { return _status; }
        }

        public LicenceInfo LicenceInfo { get; set; }

        public LicenceBandMethod LicenceBandMethod { get; set; }

        public ProxySettings ProxySettings { get; set; }

        public bool ActivatedOffline { get; set; }

        private void frmActivate_Load(object sender, EventArgs e)
        {
            // Builds the licence only when none exists yet, so a repeated Load keeps the first
            // instance and whatever it has done.
            if (_licence == null)
                _licence = new FixedLicence(LicenceInfo, LicenceBandMethod);
            _status = _licence.LicenceStatus;
            _loaded = true;
            ShowLicence();
        }

        /// <summary>Shows the licence's details and status, and the captions for activating or deactivating it.</summary>
        private void ShowLicence()
        {
            // Valid decides every caption below: a valid licence offers deactivation and an
            // invalid one activation, and only an invalid one enables the response-file group.
            bool activated = _licence.Valid;
            lblDetails.Text = _licence.LicenceDetails;
            lblLastUpdate.Text = _licence.CreationMessage;
            lblRef.Text = _licence.LimeLmVersionGuid;
            // When the licence is not valid the text is NOT_ACTIVATED whatever LicenceStatus
            // holds; an Expired status is reported separately by the service-date group below.
            lbl.Text = activated ? _licence.LicenceStatus.ToString() : NOT_ACTIVATED;
            cmdOffline.Text = activated ? OFFLINE_DEACTIVATE : OFFLINE_ACTIVATE;
            cmdSaveRequestFile.Text = activated ? SAVE_DEACTIVATION : SAVE_REQUEST;
            grpRequestFile.Text = OFFLINE_TEXT;
            grpResponseFile.Enabled = !activated;
            grpServiceDateError.Visible = _licence.LicenceStatus == LicenceStatus.Expired;
            if (grpServiceDateError.Visible)
            {
                // Expires is formatted with the current culture's short date pattern "d".
                lblServiceDateExpired.Text = "Licence expired: " + _licence.Permissions.Expires.ToString("d");
                lblServiceDateErrormsg.Text = _licence.LicenceDetails;
            }
        }

        /// <summary>Shows the outcome of an activation or deactivation; the status is the licence's own.</summary>
        private void ShowResult(bool result)
        {
            _result = result;
            // Status and ActivatedOffline are re-read after every call so that the properties read
            // after ShowDialog match the licence.
            _status = _licence.LicenceStatus;
            ActivatedOffline = _licence.ActivatedOffline;
            ShowLicence();
            // ShowLicence has just set the status text, so a failure overwrites it; a success that
            // leaves the licence invalid keeps the dialog open with refreshed captions.
            if (!result)
                lbl.Text = ACTIVATION_FAILED;
            else if (_licence.Valid)
                DialogResult = DialogResult.OK;
        }

        private void cmdOffline_Click(object sender, EventArgs e)
        {
            // One button serves both directions: a valid licence is deactivated, an invalid one
            // activated with the typed email address, matching the caption ShowLicence gave it.
            ShowResult(_licence.Valid ? _licence.Deactivate() : _licence.Activate(txtEmailAddress.Text));
        }

        private void cmdSaveRequestFile_Click(object sender, EventArgs e)
        {
            // Cancelling the save dialog does nothing; otherwise a valid licence writes its
            // deactivation to the chosen file and an invalid one writes an activation request
            // carrying the email address.
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            ShowResult(_licence.Valid ? _licence.Deactivate(saveFileDialog1.FileName)
                : _licence.ActivationRequestToFile(saveFileDialog1.FileName, txtEmailAddress.Text));
        }

        private void cmdLocateResponseFile_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a file is picked; the file's result then goes through
            // ShowResult like the other paths.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                ShowResult(_licence.ActivateFromFile(openFileDialog1.FileName));
        }
    }
}
