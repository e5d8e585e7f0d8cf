using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class ucCitipost
    {
        public ucCitipost()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cbxNationalAccounts = new ComboBoxEx { Name = "cbxNationalAccounts" };
            cbxZonalAccounts = new ComboBoxEx();
            txtNationalUcids = new TextBoxX();
            txtZonalUcids = new TextBoxX();
            cbxMailingHouse = new ComboBoxEx();
            cbxPrinterPort = new ComboBoxEx();
            cbxVendor = new ComboBoxEx();
            nudXoffset = new NumericUpDown { Minimum = -1000, Maximum = 1000 };
            dtpCollectionDate = new DateTimeInput { Name = "dtpCollectionDate" };
            DesignerLayout.Stack(this, "National account", cbxNationalAccounts, "Zonal account", cbxZonalAccounts, "National UCIDs", txtNationalUcids, "Zonal UCIDs", txtZonalUcids, "Mailing house", cbxMailingHouse, "Printer port", cbxPrinterPort, "Printer software", cbxVendor, "X offset", nudXoffset, "Collection date", dtpCollectionDate);
        }
    }
}
