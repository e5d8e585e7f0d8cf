using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// This is a base class for Royal Mail General Details and Royal Mail Options
    /// containing the JOB reference width 10 char limitation as specific by the Postal Organisation
    /// </summary>
    public partial class ucDSADetails: UserControl
    {
        private IContainer components;
        private GroupPanel groupPanel1;
        private TextBoxX textBoxX1;
        private LabelX labelX1;
        private CheckBoxX checkBoxX1;
        private CheckBoxX checkBoxX2;

        public bool MachinableEnabled
        {
            get { return checkBoxX1.Enabled; }
            set { checkBoxX1.Enabled = value; }
        }

        /// <summary>
        /// Write-only, unlike MachinableEnabled; callers cannot read back whether the undersize box
        /// is enabled.
        /// </summary>
        public bool UndersizeEnabled
        {
            set { checkBoxX2.Enabled = value; }
        }

        public string JobReference
        {
            get { return textBoxX1.Text; }
            set { textBoxX1.Text = value; }
        }

        public bool UndersizeAsStl
        {
            get{ return checkBoxX2.Checked; }
            set { checkBoxX2.Checked = value; }
        }

        public bool Machinable
        {
            get { return checkBoxX1.Checked; }
            set { checkBoxX1.Checked = value; }
        }
    }
}
