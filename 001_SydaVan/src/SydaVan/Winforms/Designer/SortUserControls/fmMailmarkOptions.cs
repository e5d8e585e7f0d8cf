/*
 * Dialog that gathers barcode, return, payer and batch-reference options by forwarding every
 * property to one embedded options control, holding no state of its own. Most properties read and
 * write straight through. A few are write-only and only feed context into the control: the list of
 * supply chain ID sets, the inputs, the system settings, the INI path and the carrier. A caller
 * can only set those context values, and it reads the user's choices back through the read-write
 * properties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// user interface to allow the user to set the
    /// Mailmark options, including
    /// <list type="bullet">
    /// <item>Reverse Charge Indicator,</item>
    /// <item>Mailmark Owner (required for 2DD)</item>
    /// <item>Reverse Charge Indicator</item>
    /// </list>
    /// </summary>
    public partial class fmMailmarkOptions: Form
    {
        #region Controls

        private IContainer components;
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        private ucMailmarkOptions ucMailmarkOptions1;

        #endregion

        #region Constructors

        public fmMailmarkOptions()
        {
            // Creates the embedded control; every property below dereferences it, so none can be
            // used before this runs.
            InitializeComponent();

        }
        #endregion

        #region Properties
        /// <summary>
        /// Maps to the control's Owner property, so the control side does not carry the
        /// MailmarkOwner name.
        /// </summary>
        public string MailmarkOwner
        {
            get { return ucMailmarkOptions1.Owner; }
            set { ucMailmarkOptions1.Owner = value; }
        }

        public TwoDBarcode TwoDbarcode
        {
            get { return ucMailmarkOptions1.TwoDbarcode; }
            set { ucMailmarkOptions1.TwoDbarcode = value; }
        }
        public bool ReturnToSender
        {
            get { return ucMailmarkOptions1.ReturnToSender; }
            set { ucMailmarkOptions1.ReturnToSender = value; }
        }
        public string Payer
        {
            get { return ucMailmarkOptions1.Payer; }
            set { ucMailmarkOptions1.Payer = value; }
        }
        public string Agent
        {
            get { return ucMailmarkOptions1.Agent; }
            set { ucMailmarkOptions1.Agent = value; }
        }

        public string ReturnPostcode
        {
            get { return ucMailmarkOptions1.ReturnPostcode; }
            set { ucMailmarkOptions1.ReturnPostcode = value; }
        }

        /// <summary>
        /// Write-only: hands the whole list of supply chain ID sets to the control's SCIDlist, kept
        /// apart from the single current selection exposed by SupplyChainIDs.
        /// </summary>
        public List<Mailmark> SupplyChainIDList
        {
            set { ucMailmarkOptions1.SCIDlist = value; }
        }

        /// <summary>
        /// The supply chain IDs shown, or picked from the list, in the embedded control.
        /// </summary>
        public Mailmark SupplyChainIDs
        {
            get { return ucMailmarkOptions1.SupplyChainIDs; }
            set { ucMailmarkOptions1.SupplyChainIDs = value; }
        }

        public string Campaign
        {
            get { return ucMailmarkOptions1.Campaign; }
            set { ucMailmarkOptions1.Campaign=value; }
        }
        public string Department
        {
            get { return ucMailmarkOptions1.Department; }
            set { ucMailmarkOptions1.Department = value; }
        }
        public string Originator
        {
            get { return ucMailmarkOptions1.Originator; }
            set { ucMailmarkOptions1.Originator = value; }
        }
        public string CustomerRef
        {
            get { return ucMailmarkOptions1.CustomerRef; }
            set { ucMailmarkOptions1.CustomerRef=value; }
        }
        public string Spare4
        {
            get { return ucMailmarkOptions1.Spare4; }
            set { ucMailmarkOptions1.Spare4 = value; }
        }
        public string Spare6
        {
            get { return ucMailmarkOptions1.Spare6; }
            set { ucMailmarkOptions1.Spare6=value; }
        }

        public string Spare10
        {
            get { return ucMailmarkOptions1.Spare10; }
            set { ucMailmarkOptions1.Spare10 = value; }
        }

        /// <summary>
        /// Passes the enum value through unchanged; BatchReferenceItem in this namespace pairs
        /// these values with display text for binding to a combo box.
        /// </summary>
        public BatchRefOrigin BatchReferenceOrigin
        {
            get { return ucMailmarkOptions1.BatchReferenceOrigin; }
            set { ucMailmarkOptions1.BatchReferenceOrigin = value; }
        }

        public string BatchReferenceFreeText
        {
            // Forwards to the control's FreeText property under a longer name.
            get { return ucMailmarkOptions1.FreeText; }
            set { ucMailmarkOptions1.FreeText = value; }
        }
        /// <summary>
        /// sets a list of <see cref="InputDataFile"/>s to be used when deriving the
        /// Batch Reference Origin from an Input field.
        /// </summary>
        public List<InputDataFile> Inputs
        {
            set { ucMailmarkOptions1.Inputs = value; }
        }

        /// <summary>
        /// Write-only context: the form keeps no copy, so the settings object is held only by the
        /// control.
        /// </summary>
        public SystemSettings SysSettings
        {
            set { ucMailmarkOptions1.SysSettings = value; }
        }

        /// <summary>
        /// The Mailmark INI file the supply chain ID lists are read from and written to.
        /// </summary>
        public string MailmarkIniPath
        {
            set { ucMailmarkOptions1.MailmarkIniPath = value; }
        }

        /// <summary>
        /// Write-only; the property shares its name with the Carrier type, which C# resolves from
        /// context.
        /// </summary>
        public Carrier Carrier
        {
            set { ucMailmarkOptions1.Carrier = value; }
        }
        #endregion
    }
}
