using System.IO;
using System.Windows.Forms;
using Cysalin.LimeLicense;
using kbCentral;
using kBCmp;

namespace Cysalin.LimeLicence.Forms
{
    /// <summary>
    /// Stores the licence activation state. LicenceInfo, LicenceBandMethod and ProxySettings are
    /// auto-properties separate from the _info, _bandMethod and _proxy fields.
    /// </summary>
    public class frmActivate : System.Windows.Forms.Form
    {
        private FixedLicence _licence;
        /// <summary>
        /// These constants hold the button and status captions that the form switches between for
        /// offline activation and deactivation.
        /// </summary>
        private const string OFFLINE_ACTIVATE = "Activate";
        private const string OFFLINE_DEACTIVATE = "Deactivate";
        private const string SAVE_REQUEST = "Save Request File";
        private const string NOT_ACTIVATED = "Not Activated";
        private const string ACTIVATION_FAILED = "Activation failed";
        private const string SAVE_DEACTIVATION = "Save Deactivation File";
        private const string OFFLINE_TEXT = "Offline Activation";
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
        /// Permissions reads through LimeLmLicence, so it throws NullReferenceException while
        /// _licence is null.
        /// </summary>
        public LicensePermissions Permissions =>  LimeLmLicence.LicensePermissions;

        public FixedLicence LimeLmLicence => _licence;

        /// <summary>
        /// ActivateLicenseStatus is read-only from outside. It reports the enum's default until the
        /// form assigns _status.
        /// </summary>
        public LicenceStatus ActivateLicenseStatus
        {
            get { return _status; }
        }

        public LicenceInfo LicenceInfo { get; set; }

        public LicenceBandMethod LicenceBandMethod { get; set; }

        public ProxySettings ProxySettings { get; set; }

        public bool ActivatedOffline { get; set; }
    }
}
