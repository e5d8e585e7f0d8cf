/*
 * Exposes the fields of a posting options panel as string, bool and date properties, each mapped
 * straight onto one text box, label, check box or date picker. Only AccountNumber and PostingDate
 * change a value on the way in; the other properties pass values through unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SydaVan.Winforms.Designer.SortUserControls.GeneralForms;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    public partial class ucRoyalMailOptions : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDeferredDelivery;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxCarrier;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxPostName;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpFirstSunday;
        private DevComponents.DotNetBar.LabelX lblPostAdd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContractID;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCharge;
        private DevComponents.DotNetBar.LabelX lblPostPostcode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCellRef;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSpecialIns;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpCDdate;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;

        public ucRoyalMailOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter returns only the text box. After an eight-character value is set, the leading
        /// digit is therefore not part of what is read back; it exists only as cbxCarrier's
        /// selection.
        /// </summary>
        public string AccountNumber
        {
            get
            {
                return this.txtContractID.Text;
            }
            set
            {
                // The length decides the layout. Seven characters are shown as they are. Eight are
                // split into a leading digit, which becomes cbxCarrier's index, and the seven
                // after it: "31234567" selects index 3 and shows "1234567". Any other length,
                // including empty, clears the box and leaves the combo as it was. A null value
                // throws, as does a non-digit first character or an index beyond the combo's
                // items.
                switch (value.Length)
                {
                    case 7:
                        this.txtContractID.Text = value;
                        break;
                    case 8:
                        this.cbxCarrier.SelectedIndex = Convert.ToInt32(value.Substring(0, 1));
                        this.txtContractID.Text = value.Substring(1);
                        break;
                    default:
                        this.txtContractID.Text = "";
                        break;
                }
            }
        }
        public string AccountName
        {
            get
            {
                return this.txtCharge.Text;
            }
            set
            {
                this.txtCharge.Text = value;
            }
        }
        public string CellRef
        {
            get
            {
                return this.txtCellRef.Text;
            }
            set
            {
                this.txtCellRef.Text = value;
            }
        }
        public string PosterName
        {
            get
            {
                return this.cbxPostName.Text;
            }
            set
            {
                this.cbxPostName.Text = value;
            }
        }
        /// <summary>
        /// The poster address and postcode are shown in labels, so the user cannot type into them
        /// and they change only through these setters.
        /// </summary>
        public string PosterAddress
        {
            get
            {
                return this.lblPostAdd.Text;
            }
            set
            {
                this.lblPostAdd.Text = value;
            }
        }
        public string PosterPostCode
        {
            get
            {
                return this.lblPostPostcode.Text;
            }
            set
            {
                this.lblPostPostcode.Text = value;
            }
        }
        public bool DeferredDelivery
        {
            get
            {
                return this.chkDeferredDelivery.Checked;
            }
            set
            {
                this.chkDeferredDelivery.Checked = value;
            }
        }
        public DateTime PostingDate
        {
            get { return this.dtpFirstSunday.Value; }
            // Dates earlier than MMGrid.Date are raised to MMGrid.Date, so an older posting date
            // loaded from a job shows as MMGrid.Date and is read back that way.
            set { this.dtpFirstSunday.Value = value < MMGrid.Date ? MMGrid.Date : value; }
        }
        public DateTime CDdate
        {
            get
            {
                return this.dtpCDdate.Value;
            }
            set
            {
                this.dtpCDdate.Value = value;
            }
        }
        public string Special
        {
            get
            {
                return this.txtSpecialIns.Text;
            }
            set
            {
                this.txtSpecialIns.Text = value;
            }
        }
    }
}
