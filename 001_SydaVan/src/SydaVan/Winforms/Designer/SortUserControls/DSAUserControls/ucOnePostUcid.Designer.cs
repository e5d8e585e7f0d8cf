using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucOnePostUcid
    {
        private void InitializeComponent()
        {
            txtNationalUCID = new TextBoxX();
            txtZonalUCID = new TextBoxX();
            DesignerLayout.Stack(this, "National UCID", txtNationalUCID, "Zonal UCID", txtZonalUCID);
        }
    }
}
