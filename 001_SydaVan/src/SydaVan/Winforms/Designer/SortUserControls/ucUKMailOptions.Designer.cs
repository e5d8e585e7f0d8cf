using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucUKMailOptions
    {
        public ucUKMailOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cbxAccount = new ComboBoxEx { Name = "cbxAccount" };
            dtpCollectionDate = new DateTimeInput();
            chkUseZonals = new CheckBoxX { Name = "chkUseZonals", Text = "Zonal" };
            chkPenniless = new CheckBoxX { Name = "chkPenniless", Text = "Reject penniless" };
            chkTariff1 = new CheckBoxX { Text = "Reject tariff 1" };
            chkTariff2 = new CheckBoxX { Name = "chkTariff2", Text = "Reject tariff 2" };
            DesignerLayout.Stack(this, "Account", cbxAccount, "Collection date", dtpCollectionDate, chkUseZonals, chkPenniless, chkTariff1, chkTariff2);
        }
    }
}
