using System.ComponentModel;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAUserControls
{
    /// <summary>
    /// <para>ucOnePostUcid is an extension of the mailing wizard and is used when using 
    /// Post Detail Style RM2D DSA Collections.</para>
    /// </summary>
    public partial class ucOnePostUcid : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNationalUCID;
        private DevComponents.DotNetBar.Controls.TextBoxX txtZonalUCID;

        public ucOnePostUcid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The raw text is returned and stored with no checks or trimming.
        /// </summary>
        public string NationalUCID
        {
            get
            {
                return this.txtNationalUCID.Text;
            }
            set
            {
                this.txtNationalUCID.Text = value;
            }
        }
        public string ZonalUCID
        {
            get
            {
                return this.txtZonalUCID.Text;
            }
            set
            {
                this.txtZonalUCID.Text = value;
            }
        }
    }
}
