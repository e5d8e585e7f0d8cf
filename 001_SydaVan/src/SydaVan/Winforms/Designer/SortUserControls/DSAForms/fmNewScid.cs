using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Inifiles;
using SydaVan.LL.Swift.Options.Mailing;
using System.Collections.Generic;
using System.ComponentModel;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
	/// New Supply Chain ID form
	/// </summary>
	public partial class fmNewScid : Office2007Form
    {
        /// <summary>
        /// Set while the form is loading, so events raised by filling the controls can be ignored.
        /// </summary>
        private bool formLoading;
        private Carrier enumMailProvider;
        /// <summary>
        /// Supply chain IDs already known.
        /// </summary>
        private List<Mailmark> ObjSCIDlist;
        private IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX5;

        private readonly string iniFilePath;

        /// <summary>
        /// The supply chain ID written by this form.
        /// </summary>
        public Mailmark Mailmark { get; private set; }

        /// <summary>
        /// Enters a new supply chain ID for the carrier, or changes mailmark when one is given.
        /// </summary>
        public fmNewScid(string mailmarkIniPath, Carrier carrier, Mailmark mailmark)
        {
            iniFilePath = mailmarkIniPath;
            enumMailProvider = carrier;
            InitializeComponent();
            if (mailmark != null)
            {
                textBoxX1.Text = mailmark.SupplyChainID;
                textBoxX2.Text = mailmark.ZonalSupplyChainID;
                textBoxX3.Text = mailmark.Owner;
                textBoxX4.Text = mailmark.Payer;
                textBoxX5.Text = mailmark.Agent;
            }
        }

        /// <summary>
        /// The carrier's name in the Mailmark INI section names.
        /// </summary>
        internal static string IniCarrier(Carrier carrier)
        {
            switch (carrier)
            {
                case Carrier.RoyalMail: return "Royal Mail";
                case Carrier.UKMail: return MailmarkIni.UKMAIL;
                case Carrier.Citipost: return MailmarkIni.CITIPOST;
                case Carrier.SecuredMail: return "Secured Mail";
                default: return carrier.ToString();
            }
        }

        /// <summary>
        /// Checks the definition against the INI and writes it: added when its owner, payer and
        /// agent are new, else written over the old definition. An ID that another owner, payer
        /// and agent hold replaces their definition only when the user says so. A refused ID keeps
        /// the form open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Mailmark mailmark = new Mailmark
            {
                SupplyChainID = textBoxX1.Text.Trim(),
                ZonalSupplyChainID = textBoxX2.Text.Trim(),
                Owner = textBoxX3.Text.Trim(),
                Payer = textBoxX4.Text.Trim(),
                Agent = textBoxX5.Text.Trim()
            };
            string carrier = IniCarrier(enumMailProvider);
            bool zonal = mailmark.ZonalSupplyChainID.Length > 0;
            string message = "";
            bool newOpa = MailmarkIni.IsNewOPA(iniFilePath, carrier, mailmark, zonal);
            MailmarkIni.ResultCode result = MailmarkIni.IsValidScid(iniFilePath, carrier, mailmark, zonal, ref message);
            bool replace = (result == MailmarkIni.ResultCode.ScidExistsNewPop || result == MailmarkIni.ResultCode.ZonalScidExistsNewPop)
                && MessageBox.Show(message + "\n\nReplace it?", "Supply Chain ID", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            if (result == MailmarkIni.ResultCode.OK || replace)
            {
                if (newOpa && !replace)
                    MailmarkIni.AddMailmarkToIni(iniFilePath, carrier, mailmark);
                else
                    MailmarkIni.OverwriteScidDefinition(iniFilePath, carrier, mailmark, zonal);
                Mailmark = mailmark;
                DialogResult = DialogResult.OK;
                return;
            }
            labelX6.Text = message;
        }
    }
}
