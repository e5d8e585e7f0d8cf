using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmMailmarkOptions
    {
        private void InitializeComponent()
        {
            ucMailmarkOptions1 = new ucMailmarkOptions();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            DesignerLayout.Dialog(this, "Mailmark", ucMailmarkOptions1, buttonX1, buttonX2);
        }
    }
}
