using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmTNT
    {
        private void InitializeComponent()
        {
            ucTNTOptions1 = new ucTNTOptions();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            DesignerLayout.Dialog(this, "Whistl", ucTNTOptions1, buttonX1, buttonX2);
        }
    }
}
