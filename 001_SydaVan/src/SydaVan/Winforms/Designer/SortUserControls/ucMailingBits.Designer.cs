using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucMailingBits
    {
        public ucMailingBits()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cbxSortTypes = new ComboBoxEx { Name = "cbxSortTypes", DropDownStyle = ComboBoxStyle.DropDownList };
            cbxSortTypes.Items.AddRange(new object[] { "Quick", "Normal", "Best" });
            cbxPostalAreas = new ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            cbxSelectionRange = new ComboBoxEx();
            intDailyMailingVolume = new IntegerInput();
            txtMailcellDescription = new TextBoxX();
            txtJicRef = new TextBoxX { Name = "txtJicRef" };
            chkJicOptOut = new CheckBoxX { Text = "Opt out of the JIC reference" };
            intJicOptOut = new IntegerInput();
            chkJicPref = new CheckBoxX { Text = "New title" };
            chkDropBlankAddresses = new CheckBoxX { Text = "Drop blank addresses" };
            DesignerLayout.Stack(this, "Sort type", cbxSortTypes, "Postal area", cbxPostalAreas, "Selection range", cbxSelectionRange, "Daily mailing volume", intDailyMailingVolume, "Mail cell description", txtMailcellDescription, "JIC reference", txtJicRef, chkJicOptOut, intJicOptOut, chkJicPref, chkDropBlankAddresses);
        }
    }
}
