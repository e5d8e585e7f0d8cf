/*
 * Exposes mailing-house settings as properties over text boxes, a check box and a date label, each
 * reading or writing its control directly.
 */
using System;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucMailingHouse : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX mailOnOrAfterCheckBox;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX mailingReferenceBox;
        private DevComponents.DotNetBar.Controls.TextBoxX previewDirectoryBox;
        private DevComponents.DotNetBar.Controls.TextBoxX labelsFilenameBox;
        private DevComponents.DotNetBar.LabelX lblMailDate;

        public string MailingReference
        {
            get { return mailingReferenceBox.Text; }
            set { mailingReferenceBox.Text = value; }
        }

        /// <summary>
        /// Backed by the text box named previewDirectoryBox.
        /// </summary>
        public string MailingHouseDirectory
        {
            get { return previewDirectoryBox.Text; }
            set { previewDirectoryBox.Text = value; }
        }
        public string LabelsFilename
        {
            get { return labelsFilenameBox.Text; }
            set { labelsFilenameBox.Text = value; }
        }

        public bool MailOnOrAfter
        {
            get { return mailOnOrAfterCheckBox.Checked; }
            set { mailOnOrAfterCheckBox.Checked = value; }
        }

        /// <summary>
        /// Write-only: the date is turned into short-date text in the current culture and shown in
        /// the label, so it cannot be read back as a DateTime.
        /// </summary>
        public DateTime FutureDate { set { lblMailDate.Text = value.ToShortDateString(); } }

        /// <summary>
        /// Reads and writes the same check box as MailOnOrAfter, so the two properties always agree
        /// and setting either changes both.
        /// </summary>
        public bool EnableFutureDate
        {
            get { return mailOnOrAfterCheckBox.Checked; }
            set { mailOnOrAfterCheckBox.Checked = value; }
        }
    }
}
