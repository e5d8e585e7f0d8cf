/*
 * Dialog that exposes the settings of one embedded mailing-house control through pass-through
 * properties and keeps no values of its own, so reading a property returns whatever the embedded
 * control currently holds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class fmMailingHouse: Form
    {
        #region Controls

        private IContainer components;
        private ucMailingHouse ucMailingHouse1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;

        #endregion

        #region Constructor

        public fmMailingHouse()
        {
            // Must run before any property is used, since every property dereferences the embedded
            // control created here.
            InitializeComponent();
        }
        #endregion

        #region Properties

        public string MailingReference
        {
            get { return ucMailingHouse1.MailingReference; }
            set { ucMailingHouse1.MailingReference = value;}
        }

        public string MailingHouseDirectory
        {
            get { return ucMailingHouse1.MailingHouseDirectory; }
            set { ucMailingHouse1.MailingHouseDirectory = value; }
        }

        public string LabelsFilename
        {
            get { return ucMailingHouse1.LabelsFilename; }
            set { ucMailingHouse1.LabelsFilename = value; }
        }

        public bool MailOnOrAfter
        {
            get { return ucMailingHouse1.MailOnOrAfter; }
            set { ucMailingHouse1.MailOnOrAfter = value; }
        }

        /// <summary>
        /// Write-only: the date is pushed into the embedded control and cannot be read back through
        /// this form.
        /// </summary>
        public DateTime FutureDate
        {
            set { ucMailingHouse1.FutureDate = value; }
        }
        public bool EnableFutureDate
        {
            get { return ucMailingHouse1.EnableFutureDate; }
            set { ucMailingHouse1.EnableFutureDate = value; }
        }

        #endregion
    }
}
