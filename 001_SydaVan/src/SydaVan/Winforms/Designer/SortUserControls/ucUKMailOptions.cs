/*
 * Shows UK Mail options and turns three reject-tariff check boxes into one flags value and back.
 * The account, collection date and zonal flag read and write their controls directly, and
 * SplitType is a stored value with no control.
 */
using SydaVan.LL.Swift.Options.DSAs;
using static SydaVan.UniversalSortEngine.USEDSAParams;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucUKMailOptions : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxAccount;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtpCollectionDate;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkUseZonals;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPenniless;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTariff1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTariff2;

        public string Account
        {
            get { return cbxAccount.Text; }
            set { cbxAccount.Text = value; }
        }
        public UKMailRejectTariff RejectTariff
        {
            get
            {
                // Starts from None and ORs in one flag per checked box, so Penniless and Tariff2
                // checked gives Penniless | Tariff2.
                UKMailRejectTariff tariff = UKMailRejectTariff.None;

                if (chkPenniless.Checked)
                {
                    tariff |= UKMailRejectTariff.Penniless;
                }

                if (chkTariff1.Checked)
                {
                    tariff |= UKMailRejectTariff.Tariff1;
                }

                if (chkTariff2.Checked)
                {
                    tariff |= UKMailRejectTariff.Tariff2;
                }

                return tariff;
            }
            set
            {
                // Each box follows its own flag by masking, so all three boxes are rewritten on
                // every assignment and a flag missing from the value unchecks its box.
                chkPenniless.Checked = (value & UKMailRejectTariff.Penniless) == UKMailRejectTariff.Penniless;
                chkTariff1.Checked = (value & UKMailRejectTariff.Tariff1) == UKMailRejectTariff.Tariff1;
                chkTariff2.Checked = (value & UKMailRejectTariff.Tariff2) == UKMailRejectTariff.Tariff2;
            }
        }

        public string CollectionDate
        {
            // Read and set as yyyyMMdd.
            get { return dtpCollectionDate.Value.ToString("yyyyMMdd"); }
            // Throws FormatException unless the string is exactly eight digits in year, month, day
            // order.
            set { dtpCollectionDate.Value = System.DateTime.ParseExact(value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture); }
        }

        public bool Zonal
        {
            get { return chkUseZonals.Checked; }
            set { chkUseZonals.Checked = value; }
        }
        /// <summary>
        /// Plain stored value; no control in this class reads or shows it.
        /// </summary>
        public DSASplitTypes SplitType { get; set; }
    }
}
