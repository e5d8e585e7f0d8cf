/*
 * Dialog that gathers Mailmark campaign and advertising details. Most public properties are thin
 * views over one text box, combo box or check box. A value set before the form is shown goes
 * straight into the control, and a value read afterwards is whatever the user left there, with no
 * trimming or checking. RoyalMail and BatchReferenceOrigin keep their values in private fields
 * instead. Other private fields hold the input file list, paths, a header line and the OK, Royal
 * Mail and remittance flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    public class fmMailmarkCampaign : Office2007Form
    {
        private List<InputDataFile> ObjInputFileList;
        /// <summary>
        /// A compile-time constant string; being const, it cannot change at run time and is inlined
        /// wherever it is used.
        /// </summary>
        private const string strDefaultValuesName = "(CONTAINER ID)";
        private string strBarcoderDefaultVals;
        private string strHeaderLine;
        private string strFilesDatPath;
        /// <summary>
        /// Backing field for BatchReferenceOrigin; it holds the enum's default value until that
        /// property is set.
        /// </summary>
        private BatchRefOrigin enumBranchRefOrigin;
        private bool boolOk;
        /// <summary>
        /// Backing field for the write-only RoyalMail property; false until set.
        /// </summary>
        private bool boolRoyalMail;
        private bool boolRemittance;
        private IContainer components;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCampaign;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDepartment;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX tbPromotion;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSpare3;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSpare4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSpare5;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSpare6;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSpare7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSpare10;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbType1;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbType2;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.TextBoxX tbYourDescription;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCustomerRef;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.Controls.TextBoxX tbYourRef;
        private DevComponents.DotNetBar.Controls.TextBoxX tbConsignmentRef;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbType3;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbMediaAgency;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAdvertAttrib1;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAdvertAttrib2;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAdvertAttrib3;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.Controls.TextBoxX tbMagazineCode;
        private DevComponents.DotNetBar.Controls.TextBoxX tbIssueId;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDepartmentID;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.Controls.TextBoxX tbMailInfoTypeId;
        private DevComponents.DotNetBar.Controls.TextBoxX tbFreetext;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.Controls.TextBoxX tbOriginator;
        private DevComponents.DotNetBar.Controls.TextBoxX tbCustomerReference;
        private DevComponents.DotNetBar.LabelX labelX27;

        /// <summary>
        ///     Campaign name
        /// </summary>
        public string Campaign
        {
            // Reads and writes the text box directly, so the property and the control always
            // agree; the form keeps no copy of its own.
            get => tbCampaign.Text;
            set => tbCampaign.Text = value;
        }

        /// <summary>
        ///     Department
        /// </summary>
        public string Department
        {
            // As with Campaign, a get returns the text box's current text, including any spaces
            // the user typed.
            get => tbDepartment.Text;
            set => tbDepartment.Text = value;
        }

        /// <summary>
        ///     Mailmark written to spare9 - secured item
        /// </summary>
        public string Spare4
        {
            // Setting this before ShowDialog fills the box with the caller's value; reading it
            // after the dialog closes returns the user's edit.
            get => tbSpare4.Text;
            set => tbSpare4.Text = value;
        }

        /// <summary>
        ///     Mailmark written to spare11 - Track 24
        /// </summary>
        public string Spare6
        {
            // Same pass-through as Spare4, bound to tbSpare6 rather than to any field of the form.
            get => tbSpare6.Text;
            set => tbSpare6.Text = value;
        }

        /// <summary>
        ///     Mailmark written to spare35 - letter+
        /// </summary>
        public string Spare10
        {
            // Bound to tbSpare10; the box's text is returned untrimmed.
            get => tbSpare10.Text;
            set => tbSpare10.Text = value;
        }

        /// <summary>
        ///     Media agency
        /// </summary>
        public bool MediaAgency
        {
            // Bound to the check box's Checked state, so setting it ticks or clears the box on
            // screen at once.
            get => cbMediaAgency.Checked;
            set => cbMediaAgency.Checked = value;
        }

        /// <summary>
        ///     AdvertisingMail
        /// </summary>
        public bool AdvertisingMail
        {
            set { }
        }

        /// <summary>
        ///     BusinessMail
        /// </summary>
        public bool BusinessMail
        {
            set { }
        }

        /// <summary>
        ///     Mailmark infotype ID
        /// </summary>
        public string MailInfoTypeId
        {
            // Pass-through to tbMailInfoTypeId; no format or length check happens here, so any
            // text is accepted and returned.
            get => tbMailInfoTypeId.Text;
            set => tbMailInfoTypeId.Text = value;
        }

        /// <summary>
        ///     Promotion code
        /// </summary>
        public string Promotion
        {
            // Returns exactly what tbPromotion holds; an empty box gives an empty string.
            get => tbPromotion.Text;
            set => tbPromotion.Text = value;
        }

        /// <summary>
        ///     Mailage written to spare8 - maximum extended mailage
        /// </summary>
        public string Spare3
        {
            // Bound to tbSpare3, the first of three mailage boxes along with Spare5 and Spare7.
            get => tbSpare3.Text;
            set => tbSpare3.Text = value;
        }

        /// <summary>
        ///     Mailage written to spare10 - extended mailage
        /// </summary>
        public string Spare5
        {
            // Bound to tbSpare5. As with every text property here, setting null leaves the box
            // empty, and a later get returns an empty string rather than null.
            get => tbSpare5.Text;
            set => tbSpare5.Text = value;
        }

        /// <summary>
        ///     Mailage written to spare34 - letter+ - Extended Mailage
        /// </summary>
        public string Spare7
        {
            // Bound to tbSpare7; whatever the box holds when the dialog closes is what callers
            // get.
            get => tbSpare7.Text;
            set => tbSpare7.Text = value;
        }

        /// <summary>
        ///     AdvertType1
        /// </summary>
        public string Type1
        {
            // Uses the combo box's Text, not its selected item, so the value is the displayed
            // text.
            get => cbType1.Text;
            set => cbType1.Text = value;
        }

        /// <summary>
        ///     AdvertType2
        /// </summary>
        public string Type2
        {
            // Bound to cbType2's text; an empty combo box returns an empty string.
            get => cbType2.Text;
            set => cbType2.Text = value;
        }

        /// <summary>
        ///     AdvertAttrib1
        /// </summary>
        public string AdvertAttrib1
        {
            // Like the advert types, reads cbAdvertAttrib1.Text rather than its selected item.
            get => cbAdvertAttrib1.Text;
            set => cbAdvertAttrib1.Text = value;
        }

        /// <summary>
        ///     AdvertType3
        /// </summary>
        public string Type3
        {
            // Bound to cbType3 in the same way as Type1 and Type2.
            get => cbType3.Text;
            set => cbType3.Text = value;
        }

        /// <summary>
        ///     AdvertAttrib2
        /// </summary>
        public string AdvertAttrib2
        {
            get => cbAdvertAttrib2.Text;
            set => cbAdvertAttrib2.Text = value;
        }

        /// <summary>
        ///     AdvertAttrib3
        /// </summary>
        public string AdvertAttrib3
        {
            // Last of the three attribute combo boxes, read and written through its Text.
            get => cbAdvertAttrib3.Text;
            set => cbAdvertAttrib3.Text = value;
        }

        /// <summary>
        ///     Gets/Sets the YourDescription on the advertising tab
        /// </summary>
        public string ASOGyourDescription
        {
            // The seven ASOG properties from here on each map to one text box on the advertising
            // tab in the same pass-through way.
            get => tbYourDescription.Text;
            set => tbYourDescription.Text = value;
        }

        /// <summary>
        ///     Gets/Sets the CustomerReference on the advertising tab
        /// </summary>
        public string ASOGcustomerRef
        {
            get => tbCustomerRef.Text;
            set => tbCustomerRef.Text = value;
        }

        /// <summary>
        ///     Gets/Sets the YourRef on the advertising tab
        /// </summary>
        public string ASOGyourRef
        {
            get => tbYourRef.Text;
            set => tbYourRef.Text = value;
        }

        /// <summary>
        ///     Gets/Sets the ConsignmentRef on the advertising tab
        /// </summary>
        public string ASOGconsignmentRef
        {
            get => tbConsignmentRef.Text;
            set => tbConsignmentRef.Text = value;
        }

        /// <summary>
        ///     Gets/Sets the MagCode on the advertising tab
        /// </summary>
        public string ASOGmagCode
        {
            // Maps to tbMagazineCode; the property and control names differ, so search by the
            // control name when tracing it.
            get => tbMagazineCode.Text;
            set => tbMagazineCode.Text = value;
        }

        /// <summary>
        ///     Gets/Sets the IssueID on the advertising tab
        /// </summary>
        public string ASOGissueID
        {
            // Bound to tbIssueId; the ID is read back as text, with no number parsing.
            get => tbIssueId.Text;
            set => tbIssueId.Text = value;
        }

        /// <summary>
        ///     Gets/Sets the DepartmentID on the advertising tab
        /// </summary>
        public string ASOGdeptID
        {
            get => tbDepartmentID.Text;
            set => tbDepartmentID.Text = value;
        }

        /// <summary>
        ///     The DAS barcode is Royal Mail
        /// </summary>
        public bool RoyalMail
        {
            // Write-only: the value is kept in boolRoyalMail and cannot be read back through this
            // property.
            set => boolRoyalMail = value;
        }

        /// <summary>
		/// Enum for the location of the origin batch reference
		/// </summary>
		public BatchRefOrigin BatchReferenceOrigin {
            // Kept in enumBranchRefOrigin rather than in a control, so setting it changes nothing
            // on screen by itself.
            get => enumBranchRefOrigin;
            set => enumBranchRefOrigin = value;
        }

        /// <summary>
		/// CPC Free text supplied by the calling method
		/// </summary>
		public string FreeText
        {
            // The three CPC properties from here on go straight to their text boxes, so the
            // calling method's values show in the form as soon as they are set.
            get => tbFreetext.Text;
            set => tbFreetext.Text = value;
        }

        /// <summary>
		/// CPC Originator supplied by the calling method
		/// </summary>
		public string Originator
        {
            // Bound to tbOriginator; the value is read when the caller asks for it, not captured
            // when OK is pressed.
            get => tbOriginator.Text;
            set => tbOriginator.Text = value;
        }

        /// <summary>
		/// CPC Customer Reference supplied by the calling method
		/// </summary>
		public string CustomerRef
        {
            // Not the same box as ASOGcustomerRef: this one is tbCustomerReference, that one is
            // tbCustomerRef.
            get => tbCustomerReference.Text;
            set => tbCustomerReference.Text = value;
        }
    }
}
