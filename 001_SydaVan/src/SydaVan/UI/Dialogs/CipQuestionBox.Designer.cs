using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SydaVan.UI.Dialogs
{
    public class CipQuestionBox : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTakePart;
        private DevComponents.DotNetBar.LabelX lXquestion;
        private DevComponents.DotNetBar.ButtonX btnQuestionDeny;

        public bool TakePart => chkTakePart.Checked;
    }
}
