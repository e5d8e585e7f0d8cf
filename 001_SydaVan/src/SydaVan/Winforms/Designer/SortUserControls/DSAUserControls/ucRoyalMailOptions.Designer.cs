using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucRoyalMailOptions
    {
        private void InitializeComponent()
        {
            cbxCarrier = new ComboBoxEx { Name = "cbxCarrier", DropDownStyle = ComboBoxStyle.DropDownList };
            cbxCarrier.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            txtContractID = new TextBoxX { Name = "txtContractID" };
            txtCharge = new TextBoxX();
            txtCellRef = new TextBoxX();
            cbxPostName = new ComboBoxEx();
            lblPostAdd = new LabelX();
            lblPostPostcode = new LabelX();
            dtpFirstSunday = new DateTimeInput { Name = "dtpFirstSunday" };
            dtpCDdate = new DateTimeInput();
            chkDeferredDelivery = new CheckBoxX { Text = "Deferred delivery" };
            txtSpecialIns = new TextBoxX();
            DesignerLayout.Stack(this, "Carrier", cbxCarrier, "Contract ID", txtContractID, "Account name", txtCharge, "Cell reference", txtCellRef, "Poster", cbxPostName, "Poster address", lblPostAdd, "Poster postcode", lblPostPostcode, "Posting date", dtpFirstSunday, "CD date", dtpCDdate, chkDeferredDelivery, "Special instructions", txtSpecialIns);
        }
    }
}
