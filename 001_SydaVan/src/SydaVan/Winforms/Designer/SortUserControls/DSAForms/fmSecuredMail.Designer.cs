using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    partial class fmSecuredMail
    {
        public fmSecuredMail()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ucSecuredMailOptions1 = new ucSecuredMailOptions();
            btnOk = new ButtonX();
            btnCancel = new ButtonX();
            DesignerLayout.Dialog(this, "Secured Mail", ucSecuredMailOptions1, btnOk, btnCancel);
        }
    }
}
