using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucSupplyChainIDs
    {
        public ucSupplyChainIDs()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new LabelX { Text = "SCID Number" };
            txtNationalUCID = new TextBoxX { Name = "txtNationalUCID" };
            txtZonalUCID = new TextBoxX { Name = "txtZonalUCID" };
            btnZonalSCID = new ButtonX { Name = "btnZonalSCID", Text = "Supply chain IDs..." };
            btn2Dbarcode = new ButtonX { Name = "btn2Dbarcode", Text = "2D barcode" };
            DesignerLayout.Stack(this, label1, txtNationalUCID, "Zonal SCID", txtZonalUCID, btnZonalSCID, btn2Dbarcode);
            btnZonalSCID.Click += btnZonalSCID_Click;
            btn2Dbarcode.Click += (s, e) => btn2DbarcodeClicked?.Invoke(this, e);
        }
    }
}
