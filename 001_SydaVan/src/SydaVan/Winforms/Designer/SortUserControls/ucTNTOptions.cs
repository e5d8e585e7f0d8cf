/*
 * Holds TNT options as properties that read or write their controls directly: combo box and text
 * box Text for the service, account, mailing house, depot and purchase order, check boxes for the
 * naming and zonal flags, and the service date picker for CollectionDate, which is carried as a
 * yyyyMMdd string.
 */
using System;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucTNTOptions : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkIncludePostal;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxService;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxAccount;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxMailingHouse;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxCollectionDepot;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpServiceDate;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPurchaseOrder;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseZonals;

        public string Service
        {
            get { return cbxService.Text; }
            set { cbxService.Text = value; }
        }
        public string Account
        {
            get { return cbxAccount.Text; }
            set { cbxAccount.Text = value; }
        }
        public string MailingHouse
        {
            get { return cbxMailingHouse.Text; }
            set { cbxMailingHouse.Text = value; }
        }
        public string CollectionDepot
        {
            get { return cbxCollectionDepot.Text; }
            set { cbxCollectionDepot.Text = value; }
        }
        public string PurchaseOrder
        {
            get { return txtPurchaseOrder.Text; }
            set { txtPurchaseOrder.Text = value; }
        }
        /// <summary>
        /// Backed by the picker named dtpServiceDate; the getter drops the time of day.
        /// </summary>
        public string CollectionDate
        {
            get { return dtpServiceDate.Value.ToString("yyyyMMdd"); }
            // ParseExact with the invariant culture throws FormatException unless the string is
            // exactly eight digits in year, month, day order.
            set { dtpServiceDate.Value = DateTime.ParseExact(value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture); }
        }
        /// <summary>
        /// Backed by the check box named chkIncludePostal.
        /// </summary>
        public bool FileNamingConvention
        {
            get { return chkIncludePostal.Checked; }
            set { chkIncludePostal.Checked = value; }
        }

        public bool Zonal
        {
            get { return chkUseZonals.Checked; }
            set { chkUseZonals.Checked = value; }
        }
        /// <summary>
        /// Write-only and affects visibility only: when hidden, the box keeps its checked state and
        /// Zonal still returns it.
        /// </summary>
        public bool EnableE2E
        {
            set { chkUseZonals.Visible = value; }
        }
    }
}
