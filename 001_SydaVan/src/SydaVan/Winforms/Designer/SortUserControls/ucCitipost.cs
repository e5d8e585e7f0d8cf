/*
 * Holds Citipost options in Windows Forms controls and exposes each one as a property that reads
 * or writes the control directly, with no cached copy. Most values are the Text of a combo box or
 * text box, so whatever the user typed comes back as is. Two properties convert: Xoffset goes
 * between int and the numeric box's decimal, and CollectionDate goes between a yyyyMMdd string and
 * the date picker's DateTime.
 */
using System;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucCitipost : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpCollectionDate;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxNationalAccounts;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxZonalAccounts;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxMailingHouse;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxPrinterPort;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxVendor;
        private System.Windows.Forms.NumericUpDown nudXoffset;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX txtZonalUcids;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNationalUcids;

        public string WhistlNationalAccount
        {
            get { return cbxNationalAccounts.Text; }
            set { cbxNationalAccounts.Text = value; }
        }
        public string WhistlZonalAccount
        {
            get { return cbxZonalAccounts.Text; }
            set { cbxZonalAccounts.Text = value; }
        }
        /// <summary>
        /// Returns the whole text of the box as one string; nothing here splits or checks it, and
        /// the same holds for NationalUcid.
        /// </summary>
        public string ZonalUcid
        {
            get { return txtZonalUcids.Text; }
            set { txtZonalUcids.Text = value; }
        }
        public string NationalUcid
        {
            get { return txtNationalUcids.Text; }
            set { txtNationalUcids.Text = value; }
        }
        public string MailingHouse
        {
            get { return cbxMailingHouse.Text; }
            set { cbxMailingHouse.Text = value; }
        }
        public string PrinterPort
        {
            get { return cbxPrinterPort.Text; }
            set { cbxPrinterPort.Text = value; }
        }
        public string PrinterSoftware
        {
            get { return cbxVendor.Text; }
            set { cbxVendor.Text = value; }
        }
        public int Xoffset
        {
            // The cast truncates toward zero, so a value of 2.7 in the box reads as 2.
            get { return (int)nudXoffset.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException if the value lies outside its
            // Minimum and Maximum.
            set { nudXoffset.Value = value; }
        }
        public string CollectionDate
        {
            // Keeps only the date part: the yyyyMMdd format drops the picker's time of day.
            get { return dtpCollectionDate.Value.ToString("yyyyMMdd"); }
            // ParseExact with the invariant culture accepts only exactly eight digits in year,
            // month, day order; anything else, including an empty string, throws FormatException,
            // and null throws ArgumentNullException.
            set { dtpCollectionDate.Value = DateTime.ParseExact(value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture); }
        }
    }
}
