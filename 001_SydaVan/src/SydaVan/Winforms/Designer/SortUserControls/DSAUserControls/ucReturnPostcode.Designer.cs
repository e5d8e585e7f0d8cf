using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    partial class ucReturnPostcode
    {
        private void InitializeComponent()
        {
            chkReturnToSender = new CheckBox { Text = "Return to sender" };
            txtPostcode = new TextBoxX();
            DesignerLayout.Stack(this, chkReturnToSender, "Return postcode", txtPostcode);
            chkReturnToSender.CheckedChanged += (s, e) => ReturnToSenderChanged?.Invoke(this, e);
        }
    }
}
