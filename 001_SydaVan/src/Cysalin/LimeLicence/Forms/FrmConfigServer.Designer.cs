namespace Cysalin.LimeLicence.Forms
{
    partial class frmConfigServer
    {
        /// <summary>Releases the components of the form.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.lblServerLabel = new System.Windows.Forms.Label();
            this.lblServerPath = new System.Windows.Forms.Label();
            this.txtServerPath = new System.Windows.Forms.TextBox();
            this.txtRemoteMachineName = new System.Windows.Forms.TextBox();
            this.lblServiceDateExpired = new System.Windows.Forms.Label();
            this.grpRetrieved = new System.Windows.Forms.GroupBox();
            this.lblRetrieved = new System.Windows.Forms.Label();
            this.grpHired = new System.Windows.Forms.GroupBox();
            this.lblReHire = new System.Windows.Forms.Label();
            this.grpServiceDateError = new System.Windows.Forms.GroupBox();
            this.lblServiceDateErrormsg = new System.Windows.Forms.Label();
            this.cmdServerPathOk = new System.Windows.Forms.Button();
            this.cmdServerPathCancel = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pnlBackground.SuspendLayout();
            this.grpRetrieved.SuspendLayout();
            this.grpHired.SuspendLayout();
            this.grpServiceDateError.SuspendLayout();
            this.SuspendLayout();
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.pnlBackground);
            this.lblServerLabel.Location = new System.Drawing.Point(12, 12);
            this.lblServerLabel.Size = new System.Drawing.Size(416, 60);
            this.lblServerLabel.Name = "lblServerLabel";
            this.lblServerLabel.Text = "";
            this.pnlBackground.Controls.Add(this.lblServerLabel);
            this.lblServerPath.Location = new System.Drawing.Point(12, 80);
            this.lblServerPath.Size = new System.Drawing.Size(100, 20);
            this.lblServerPath.Name = "lblServerPath";
            this.lblServerPath.Text = "Server path:";
            this.pnlBackground.Controls.Add(this.lblServerPath);
            this.txtServerPath.Location = new System.Drawing.Point(115, 78);
            this.txtServerPath.Size = new System.Drawing.Size(313, 20);
            this.txtServerPath.Name = "txtServerPath";
            this.pnlBackground.Controls.Add(this.txtServerPath);
            this.txtRemoteMachineName.Location = new System.Drawing.Point(115, 104);
            this.txtRemoteMachineName.Size = new System.Drawing.Size(313, 20);
            this.txtRemoteMachineName.Name = "txtRemoteMachineName";
            this.pnlBackground.Controls.Add(this.txtRemoteMachineName);
            this.lblServiceDateExpired.Location = new System.Drawing.Point(12, 130);
            this.lblServiceDateExpired.Size = new System.Drawing.Size(416, 20);
            this.lblServiceDateExpired.Name = "lblServiceDateExpired";
            this.lblServiceDateExpired.Text = "";
            this.lblServiceDateExpired.Visible = false;
            this.pnlBackground.Controls.Add(this.lblServiceDateExpired);
            this.grpRetrieved.Location = new System.Drawing.Point(12, 155);
            this.grpRetrieved.Size = new System.Drawing.Size(416, 50);
            this.grpRetrieved.Name = "grpRetrieved";
            this.grpRetrieved.Text = "Licence Retrieved";
            this.grpRetrieved.Visible = false;
            this.pnlBackground.Controls.Add(this.grpRetrieved);
            this.lblRetrieved.Location = new System.Drawing.Point(10, 20);
            this.lblRetrieved.Size = new System.Drawing.Size(396, 20);
            this.lblRetrieved.Name = "lblRetrieved";
            this.lblRetrieved.Text = "";
            this.grpRetrieved.Controls.Add(this.lblRetrieved);
            this.grpHired.Location = new System.Drawing.Point(12, 210);
            this.grpHired.Size = new System.Drawing.Size(416, 50);
            this.grpHired.Name = "grpHired";
            this.grpHired.Text = "Lease";
            this.grpHired.Visible = false;
            this.pnlBackground.Controls.Add(this.grpHired);
            this.lblReHire.Location = new System.Drawing.Point(10, 20);
            this.lblReHire.Size = new System.Drawing.Size(396, 20);
            this.lblReHire.Name = "lblReHire";
            this.lblReHire.Text = "";
            this.grpHired.Controls.Add(this.lblReHire);
            this.grpServiceDateError.Location = new System.Drawing.Point(12, 265);
            this.grpServiceDateError.Size = new System.Drawing.Size(416, 50);
            this.grpServiceDateError.Name = "grpServiceDateError";
            this.grpServiceDateError.Text = "Service Date Error";
            this.grpServiceDateError.Visible = false;
            this.pnlBackground.Controls.Add(this.grpServiceDateError);
            this.lblServiceDateErrormsg.Location = new System.Drawing.Point(10, 20);
            this.lblServiceDateErrormsg.Size = new System.Drawing.Size(396, 20);
            this.lblServiceDateErrormsg.Name = "lblServiceDateErrormsg";
            this.lblServiceDateErrormsg.Text = "";
            this.grpServiceDateError.Controls.Add(this.lblServiceDateErrormsg);
            this.cmdServerPathOk.Location = new System.Drawing.Point(272, 330);
            this.cmdServerPathOk.Size = new System.Drawing.Size(75, 25);
            this.cmdServerPathOk.Name = "cmdServerPathOk";
            this.cmdServerPathOk.Text = "OK";
            this.cmdServerPathOk.Click += new System.EventHandler(this.cmdServerPathOk_Click);
            this.pnlBackground.Controls.Add(this.cmdServerPathOk);
            this.cmdServerPathCancel.Location = new System.Drawing.Point(353, 330);
            this.cmdServerPathCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdServerPathCancel.Name = "cmdServerPathCancel";
            this.cmdServerPathCancel.Text = "Cancel";
            this.cmdServerPathCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pnlBackground.Controls.Add(this.cmdServerPathCancel);
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.ClientSize = new System.Drawing.Size(440, 370);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.AcceptButton = this.cmdServerPathOk;
            this.CancelButton = this.cmdServerPathCancel;
            this.Name = "frmConfigServer";
            this.Text = "Licence Server";
            this.grpServiceDateError.ResumeLayout(false);
            this.grpHired.ResumeLayout(false);
            this.grpRetrieved.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
