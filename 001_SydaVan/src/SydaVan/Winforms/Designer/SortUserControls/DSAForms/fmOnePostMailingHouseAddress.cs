using System.ComponentModel;
using System.Windows.Forms;
using SydaVan.LL.Swift.Options.DSAs;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
    /// Form for the mailing house name, address and phone number.
    /// </summary>
    public class fmOnePostMailingHouseAddress : Form
    {
        private IContainer components;
        private GroupBox gbAddress;
        private Label label1;
        private TextBox tbMailHouse;
        private Label label3;
        private TextBox tbAddr1;
        private Label label4;
        private TextBox tbAddr2;
        private Label label5;
        private TextBox tbAddr3;
        private Label label6;
        private TextBox tbTown;
        private Label label7;
        private TextBox tbPostcode;
        private Label label8;
        private TextBox tbPhoneNumber;
        private Button btnUpdateListFromScreen;
        private Button btnClose;

        /// <summary>
        /// Update the list with the screen values
        /// </summary>
        public OnePostMailingHouse MailingHouseDetails { get; }

        /// <summary>
        /// Name of the mailing house
        /// </summary>
        public string MailHouseName { get; set; }

        /// <summary>
        /// The address line 1
        /// </summary>
        public string Addr1 { get; set; }

        /// <summary>
        /// The address line 2
        /// </summary>
        public string Addr2 { get; set; }

        /// <summary>
        /// The address line 3
        /// </summary>
        public string Addr3 { get; set; }

        /// <summary>
        /// The townn or city
        /// </summary>
        public string Town { get; set; }

        /// <summary>
        /// The post code
        /// </summary>
        public string Postcode { get; set; }

        /// <summary>
        /// Optional phone number
        /// </summary>
        public string PhoneNumber { get; set; }
    }
}
