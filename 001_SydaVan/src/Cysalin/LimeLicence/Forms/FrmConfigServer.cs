/*
 * Requests a lease on a FloatLicence from a server typed as host:port, without blocking the form.
 * The OK handler parses the path into ProxySettings, creates the licence on first use and starts
 * the background worker. DoWork calls RequestLease on the worker thread. RunWorkerCompleted,
 * raised back on the UI thread, shows the outcome, re-enables the button and closes the dialog
 * with OK once the licence is valid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalin.LimeLicense;

namespace Cysalin.LimeLicence.Forms
{
    public partial class frmConfigServer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until the first OK click, so LimeLmLicence returns null if the dialog closes before
        /// any request.
        /// </summary>
        private FloatLicence _licence;
        private LicenceStatus _status;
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

        /// <summary>The floating licence is retrieved for the product named by info.</summary>
        public frmConfigServer(LicenceInfo info, LicenceBandMethod bandMethod)
        {
            InitializeComponent();
            _info = info;
            _bandMethod = bandMethod;
            lblServerLabel.Text = SERVERLABELTEXT;
        }

        /// <summary>Asks the server in the path (host:port) for a lease on the background worker.</summary>
        private void cmdServerPathOk_Click(object sender, EventArgs e)
        {
            // A click while a request is still running is ignored; the button is also disabled
            // below until the worker completes.
            if (backgroundWorker1.IsBusy)
                return;
            // Split on ':' gives host then port: "srv:5000" gives Server "srv" and Port "5000",
            // "srv" alone gives an empty Port, and any further parts are dropped.
            string[] path = txtServerPath.Text.Trim().Split(':');
            var server = new ProxySettings { Server = path[0], Port = path.Length > 1 ? path[1] : string.Empty };
            // A blank remote machine name shows the server text, any other name the client text.
            lblServerLabel.Text = txtRemoteMachineName.Text.Trim().Length == 0 ? SERVERLABELTEXT : CLIENTLABELTEXT;
            // Built once and reused, so a retry asks for a lease on the same instance.
            if (_licence == null)
                _licence = new FloatLicence(_info, _bandMethod);
            cmdServerPathOk.Enabled = false;
            backgroundWorker1.RunWorkerAsync(server);
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread and touches no controls; an exception thrown here reaches
            // RunWorkerCompleted as e.Error.
            e.Result = _licence.RequestLease((ProxySettings)e.Argument);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error maps to UnexpectedException and its message replaces the licence details,
            // while Valid is still read from the licence itself.
            _status = e.Error != null ? LicenceStatus.UnexpectedException : _licence.LicenceStatus;
            grpRetrieved.Visible = true;
            lblRetrieved.Text = e.Error != null ? e.Error.Message : _licence.LicenceDetails;
            grpHired.Visible = _licence.Valid;
            lblReHire.Text = _licence.Valid ? "Lease held: " + _status : string.Empty;
            // The expiry group and label appear only for an Expired status, and the message is
            // cleared otherwise.
            grpServiceDateError.Visible = lblServiceDateExpired.Visible = _status == LicenceStatus.Expired;
            lblServiceDateErrormsg.Text = grpServiceDateError.Visible ? _licence.LicenceDetails : string.Empty;
            cmdServerPathOk.Enabled = true;
            if (_licence.Valid)
                DialogResult = DialogResult.OK;
        }
    }
}
