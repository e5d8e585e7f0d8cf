/*
 * Exposes secured-mail options, a zonal check box and a collection date picker, each read and
 * written through a property.
 */
using System;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucSecuredMailOptions : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseZonals;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpCollectionDate;

        public bool Zonal
        {
            get { return chkUseZonals.Checked; }
            set { chkUseZonals.Checked = value; }
        }
        public string CollectionDate
        {
            // Read and set as yyyyMMdd.
            get { return dtpCollectionDate.Value.ToString("yyyyMMdd"); }
            // Any string that is not exactly eight digits in year, month, day order throws
            // FormatException; the getter drops the picker's time of day.
            set { dtpCollectionDate.Value = DateTime.ParseExact(value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture); }
        }

    }
}
