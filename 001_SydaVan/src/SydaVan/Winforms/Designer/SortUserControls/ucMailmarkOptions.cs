/*
 * Collects Mailmark options: most properties read or write a combo box, text box or check box
 * directly, while TwoDbarcode and BatchReferenceOrigin are held in fields with no control behind
 * them. Supply chain ID data is handed on to the embedded ucSupplyChainIDs control, and only
 * SupplyChainIDs can be read back from there. CustomerRef is the one property whose getter depends
 * on state: in container-ID mode it reports a fixed marker instead of the box's text.
 */
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;
using System.Collections.Generic;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.Winforms.Designer.SortUserControls.Properties;
using SydaVan.LL.Swift.Options.GeneralSettings;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucMailmarkOptions : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Returned by CustomerRef in place of the typed reference while isContainerIdMode is true.
        /// </summary>
        const string containersID = "(CONTAINER ID)";

        private SystemSettings sysSettings;
        private List<Mailmark> scidList;
        /// <summary>
        /// Backing field for TwoDbarcode; held only here and not shown in any control of this
        /// class.
        /// </summary>
        private SydaVan.LL.Swift.Options.Mailing.TwoDBarcode twoDbarcode;
        /// <summary>
        /// Backing field for BatchReferenceOrigin, likewise kept without a control.
        /// </summary>
        private BatchRefOrigin batchReferenceOrigin;
        private string textCache1;
        private string textCache2;
        private string textCache3;
        private List<InputDataFile> inputs;
        /// <summary>
        /// Chooses what the CustomerRef getter returns; it does not change what the CustomerRef
        /// setter writes.
        /// </summary>
        private bool isContainerIdMode;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ownerBox;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPayerBox;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Embedded control that receives the list, settings, inputs, ini path and carrier set
        /// through this class, and supplies the Mailmark value read by SupplyChainIDs.
        /// </summary>
        private DSAUserControls.ucSupplyChainIDs SCIDs;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx agentBox;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx campaignBox;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx dropKey;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReturnPostcode;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOriginator;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCustomerRef;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFreeText;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx spare4;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx spare6;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.ComboBoxEx spare10;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.LabelX labelX14;
        private System.Windows.Forms.CheckBox chkReturnToSender;

        #region Properties

        public SydaVan.LL.Swift.Options.Mailing.TwoDBarcode TwoDbarcode
        {
            get { return twoDbarcode; }
            set { twoDbarcode = value; }
        }
        /// <summary>
        /// Owner, Agent, Campaign and Department take the combo box Text, so a value the user typed
        /// that is not among the items comes back as typed.
        /// </summary>
        public string Owner
        {
            get { return ownerBox.Text; }
            set { ownerBox.Text = value; }
        }
        public string Payer
        {
            get { return txtPayerBox.Text; }
            set { txtPayerBox.Text = value; }
        }
        public string Agent
        {
            get { return agentBox.Text; }
            set { agentBox.Text = value; }
        }
        public bool ReturnToSender
        {
            set { chkReturnToSender.Checked = value; }
            get { return chkReturnToSender.Checked; }
        }
        /// <summary>
        /// Returned exactly as typed; no postcode check is made here.
        /// </summary>
        public string ReturnPostcode
        {
            get { return txtReturnPostcode.Text; }
            set { txtReturnPostcode.Text = value; }
        }
        public string Campaign
        {
            get { return campaignBox.Text; }
            set { campaignBox.Text = value; }
        }
        /// <summary>
        /// Backed by the combo box named dropKey.
        /// </summary>
        public string Department
        {
            get { return dropKey.Text; }
            set { dropKey.Text = value; }
        }
        /// <summary>
        /// Spare4, Spare6 and Spare10 each return the raw text of their own combo box, whether
        /// typed or picked from its items.
        /// </summary>
        public string Spare4
        {
            get { return spare4.Text; }
            set { spare4.Text = value; }
        }
        public string Spare6
        {
            get { return spare6.Text; }
            set { spare6.Text = value; }
        }
        public string Spare10
        {
            get { return spare10.Text; }
            set { spare10.Text = value; }
        }
        /// <summary>
        /// The next four setters pass values on to the supply-chain ID control and keep no copy
        /// here; they cannot be read back.
        /// </summary>
        public List<Mailmark> SCIDlist { set { SCIDs.SupplyChainIDList = value; } }
        public SystemSettings SysSettings { set { SCIDs.SysSettings = value; } }
        public List<InputDataFile> Inputs { set { SCIDs.CurrentInputs = value; } }
        public string MailmarkIniPath { set { SCIDs.MailmarkIniPath = value; } }
        /// <summary>
        /// The supply chain IDs shown, or picked from the list, in the supply-chain ID control.
        /// </summary>
        public Mailmark SupplyChainIDs
        {
            get { return SCIDs.Mailmark; }
            set { SCIDs.Mailmark = value; }
        }
        public string Originator
        {
            get { return txtOriginator.Text; }
            set { txtOriginator.Text = value; }
        }

        public string CustomerRef
        {
            get
            {
                // Example: with a reference typed in the box and the mode on, the getter returns
                // the marker; the typed text stays in the box and is returned again once the mode
                // is off.
                if (isContainerIdMode)
                {
                    return containersID;
                }
                else
                {
                    return txtCustomerRef.Text;
                }
            }
            // Always writes the box, even in container-ID mode, so a value set then is kept but
            // hidden behind the marker until the mode is turned off.
            set { txtCustomerRef.Text = value; }
        }
        public BatchRefOrigin BatchReferenceOrigin
        {
            get { return batchReferenceOrigin; }
            set { batchReferenceOrigin = value; }
        }
        public string FreeText
        {
            get { return txtFreeText.Text; }
            set { txtFreeText.Text = value; }
        }

        /// <summary>
        /// The carrier whose supply chain IDs the embedded ID control offers.
        /// </summary>
        public Carrier Carrier { set { SCIDs.Carrier = value; } }

        #endregion Properties
    }
}
