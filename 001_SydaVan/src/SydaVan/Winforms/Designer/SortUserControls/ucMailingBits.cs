/*
 * Gathers general mailing options and maps each to a control: check boxes, integer inputs, text
 * boxes and combo boxes. Most properties read and write their control directly, a few are plain
 * stored values with no control behind them, and some setters only change which controls are
 * enabled or visible. SortTypeIndex and PostalArea skip their setter while m_SupressEvents is true
 * and then keep the current selection.
 */
using SydaVan.Winforms.Designer.SortUserControls.Properties;
using SydaVan.LL.Swift.Options.Mailing;
using System;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    public partial class ucMailingBits : UserControl
    {
        const string standard86 = "Standard 86 way-sort";

        /// <summary>
        /// When true, the SortTypeIndex and PostalArea setters do nothing, so an assignment made
        /// then is lost rather than deferred.
        /// </summary>
        private bool m_SupressEvents;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.Editors.IntegerInput intDailyMailingVolume;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDropBlankAddresses;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxSortTypes;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.Editors.IntegerInput intJicOptOut;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkJicOptOut;
        private DevComponents.DotNetBar.Controls.TextBoxX txtJicRef;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxPostalAreas;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxSelectionRange;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMailcellDescription;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkJicPref;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.LabelX labelX8;

        /// <summary>
        /// Stored here only; no control in this class reads or shows it.
        /// </summary>
        public bool TryAlternativeSorts { get; set; }

        public int MaxJicRefLength
        {
            set
            {
                // Limits the length of the JIC reference text box; there is no getter.
                txtJicRef.MaxLength = value;
            }
        }

        public int SortTypeIndex {
            get { return cbxSortTypes.SelectedIndex; }
            set
            {
                // Out-of-range values are ignored, not clamped: with three items, 2 selects the
                // last one while 3 and -1 leave the selection as it was, so this setter cannot
                // clear the selection.
                if (!m_SupressEvents && value >= 0 && value < cbxSortTypes.Items.Count)
                {
                    cbxSortTypes.SelectedIndex = value;
                }
            }
        }
        public string PostalArea {
            // Returns null when nothing is selected or when the selected item is not a string.
            get { return cbxPostalAreas.SelectedItem as string; }
            set
            {
                if (!m_SupressEvents)
                {
                    // A null and a value not found in the items both give -1, which clears the
                    // selection; the value must equal a stored item to be selected.
                    int index = value == null ? -1 : cbxPostalAreas.Items.IndexOf(value);
                    cbxPostalAreas.SelectedIndex = index;
                }
            }
        }

        public int DailyMailingVolume {
            get { return (int)intDailyMailingVolume.Value; }
            set { intDailyMailingVolume.Value = value; }
        }
        /// <summary>
        /// Like TryAlternativeSorts, a plain stored value with no control behind it.
        /// </summary>
        public int MinimumSelectionSize { get; set; }
        public bool DropBlankAddresses {
            get { return chkDropBlankAddresses.Checked; }
            set { chkDropBlankAddresses.Checked = value; }
        }
        public string MailCellDescription {
            get { return txtMailcellDescription.Text; }
            set { txtMailcellDescription.Text = value; }
        }
        public string JicReference {
            get { return txtJicRef.Text; }
            set { txtJicRef.Text = value; }
        }
        public bool JicOptOut {
            get { return chkJicOptOut.Checked; }
            set { chkJicOptOut.Checked = value; }
        }
        public bool NewTitle {
            get { return chkJicPref.Checked; }
            set { chkJicPref.Checked = value; }
        }
        public bool JicOptOutEnabled {
            set
            {
                // The numeric opt-out input is only enabled or disabled, while the check box is
                // also hidden or shown.
                intJicOptOut.Enabled = value;
                chkJicOptOut.Enabled = value;
                chkJicOptOut.Visible = value;
            }
        }
        public bool NewTitleEnabled
        {
            // Only hides or shows the box; NewTitle still reads its checked state while it is
            // hidden.
            set { chkJicPref.Visible = value; }
        }

        public string SelectionRange {
            // Read-only: gives the combo box's current text.
            get { return cbxSelectionRange.Text; }
        }

        public bool Machinable
        {
            set
            {
                // Setting false both unchecks and hides the box, so DropBlankAddresses then reads
                // false; setting true checks it again, replacing any earlier choice.
                chkDropBlankAddresses.Checked = value;
                chkDropBlankAddresses.Visible = value;
            }
        }

    }
}
