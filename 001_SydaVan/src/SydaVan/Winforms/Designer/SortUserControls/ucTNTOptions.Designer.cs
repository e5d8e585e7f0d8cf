using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucTNTOptions
    {
        public ucTNTOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cbxService = new ComboBoxEx();
            cbxAccount = new ComboBoxEx { Name = "cbxAccount" };
            cbxMailingHouse = new ComboBoxEx();
            cbxCollectionDepot = new ComboBoxEx();
            txtPurchaseOrder = new TextBoxX();
            dtpServiceDate = new DateTimeInput();
            chkIncludePostal = new CheckBoxX { Text = "Whistl file naming" };
            chkUseZonals = new CheckBoxX { Text = "Zonal" };
            DesignerLayout.Stack(this, "Service", cbxService, "Account", cbxAccount, "Mailing house", cbxMailingHouse, "Collection depot", cbxCollectionDepot, "Purchase order", txtPurchaseOrder, "Collection date", dtpServiceDate, chkIncludePostal, chkUseZonals);
        }
    }
}
