using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    partial class fmUKMail
    {
        private void InitializeComponent()
        {
            ucUKMailOptions1 = new ucUKMailOptions();
            buttonX1 = new ButtonX();
            buttonX2 = new ButtonX();
            DesignerLayout.Dialog(this, "UK Mail", ucUKMailOptions1, buttonX1, buttonX2);
        }
    }
}
