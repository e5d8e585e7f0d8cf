using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucMailmarkOptions
    {
        public ucMailmarkOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ownerBox = new ComboBoxEx { Name = "ownerBox" };
            txtPayerBox = new TextBoxX();
            agentBox = new ComboBoxEx();
            SCIDs = new DSAUserControls.ucSupplyChainIDs();
            campaignBox = new ComboBoxEx();
            dropKey = new ComboBoxEx();
            txtOriginator = new TextBoxX();
            txtCustomerRef = new TextBoxX();
            txtFreeText = new TextBoxX();
            spare4 = new ComboBoxEx();
            spare6 = new ComboBoxEx();
            spare10 = new ComboBoxEx();
            txtReturnPostcode = new TextBoxX();
            chkReturnToSender = new CheckBox { Text = "Return to sender" };
            DesignerLayout.Stack(this, "Owner", ownerBox, "Payer", txtPayerBox, "Agent", agentBox, SCIDs, "Campaign", campaignBox, "Department", dropKey, "Originator", txtOriginator, "Customer reference", txtCustomerRef, "Batch reference text", txtFreeText, "Spare 4", spare4, "Spare 6", spare6, "Spare 10", spare10, "Return postcode", txtReturnPostcode, chkReturnToSender);
        }
    }
}
