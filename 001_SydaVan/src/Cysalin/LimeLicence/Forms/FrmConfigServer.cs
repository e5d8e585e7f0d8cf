using kbCentral.Applications;
using System.Windows.Forms;
using Cysalin.LimeLicense;

namespace Cysalin.LimeLicence.Forms
{
    /// <summary>
    /// Server licence configuration form. LimeLmLicence stays null until _licence is assigned.
    /// </summary>
    public class frmConfigServer : System.Windows.Forms.Form
    {
        private FloatLicence _licence;
        private LicenceStatus _status;
        /// <summary>
        /// SERVERLABELTEXT and CLIENTLABELTEXT are static but not readonly, so any code in the
        /// class can reassign them.
        /// </summary>
        private static string SERVERLABELTEXT = "Retrieving licence from Server specified in path below.";
        private static string CLIENTLABELTEXT =
            "Accessing licence from specified server. On start up, will attempt to retrieve the licence from the client too (if running locally), place an L-file in the licence location below and then restart.";
        private LicenceInfo _info;
        private LicenceBandMethod _bandMethod;
        private System.ComponentModel.IContainer components = null;
        private Panel pnlBackground;
        private Button cmdServerPathOk;
        private Button cmdServerPathCancel;
        private Label lblServerLabel;
        private Label lblServerPath;
        private TextBox txtServerPath;
        private TextBox txtRemoteMachineName;
        private Label lblServiceDateExpired;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private GroupBox grpHired;
        private Label lblReHire;
        private GroupBox grpRetrieved;
        private Label lblRetrieved;
        private GroupBox grpServiceDateError;
        private Label lblServiceDateErrormsg;

        public FloatLicence LimeLmLicence => _licence;
    }
}
