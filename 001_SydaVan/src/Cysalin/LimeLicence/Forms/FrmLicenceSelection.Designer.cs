namespace Cysalin.LimeLicence.Forms
{
    partial class frmLicenceSelection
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
            this.uiKeypadLabel1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.GroupBox();
            this.rd1 = new System.Windows.Forms.RadioButton();
            this.rd2 = new System.Windows.Forms.RadioButton();
            this.lblKeyNotRetrieved = new System.Windows.Forms.Label();
            this.cmdParam = new System.Windows.Forms.Button();
            this.cmdNoLicence = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.uiKeypadLabel1.Location = new System.Drawing.Point(12, 12);
            this.uiKeypadLabel1.Size = new System.Drawing.Size(336, 20);
            this.uiKeypadLabel1.Name = "uiKeypadLabel1";
            this.uiKeypadLabel1.Text = "Select the type of licence:";
            this.Controls.Add(this.uiKeypadLabel1);
            this.panel1.Location = new System.Drawing.Point(12, 38);
            this.panel1.Size = new System.Drawing.Size(336, 80);
            this.panel1.Name = "panel1";
            this.panel1.Text = "Licence";
            this.Controls.Add(this.panel1);
            this.rd1.Location = new System.Drawing.Point(10, 20);
            this.rd1.Size = new System.Drawing.Size(316, 22);
            this.rd1.Name = "rd1";
            this.rd1.Text = "Activate this machine";
            this.rd1.Checked = true;
            this.panel1.Controls.Add(this.rd1);
            this.rd2.Location = new System.Drawing.Point(10, 46);
            this.rd2.Size = new System.Drawing.Size(316, 22);
            this.rd2.Name = "rd2";
            this.rd2.Text = "Floating licence from a server";
            this.panel1.Controls.Add(this.rd2);
            this.lblKeyNotRetrieved.Location = new System.Drawing.Point(12, 124);
            this.lblKeyNotRetrieved.Size = new System.Drawing.Size(336, 40);
            this.lblKeyNotRetrieved.Name = "lblKeyNotRetrieved";
            this.lblKeyNotRetrieved.Text = "The licence could not be retrieved.";
            this.lblKeyNotRetrieved.Visible = false;
            this.Controls.Add(this.lblKeyNotRetrieved);
            this.cmdParam.Location = new System.Drawing.Point(192, 200);
            this.cmdParam.Size = new System.Drawing.Size(75, 25);
            this.cmdParam.Name = "cmdParam";
            this.cmdParam.Text = "OK";
            this.cmdParam.Click += new System.EventHandler(this.cmdParam_Click);
            this.Controls.Add(this.cmdParam);
            this.cmdNoLicence.Location = new System.Drawing.Point(273, 200);
            this.cmdNoLicence.Size = new System.Drawing.Size(75, 25);
            this.cmdNoLicence.Name = "cmdNoLicence";
            this.cmdNoLicence.Text = "No Licence";
            this.cmdNoLicence.Click += new System.EventHandler(this.cmdNoLicence_Click);
            this.Controls.Add(this.cmdNoLicence);
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.AcceptButton = this.cmdParam;
            this.Name = "frmLicenceSelection";
            this.Text = "Licence";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
