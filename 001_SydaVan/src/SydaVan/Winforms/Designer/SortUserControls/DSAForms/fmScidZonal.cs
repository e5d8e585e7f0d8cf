/*
 * Zonal form of the supply chain ID picker: the grid gains a column for the zonal ID, and loading,
 * editing and choosing otherwise work as in fmScid. On load the rows come from SupplyChainIDlist
 * when a caller set it, or else from the Mailmark INI file read for this carrier. An accepted edit
 * in fmNewScid re-reads the INI, refills the grid and raises SCIDListUpdated. OK copies the
 * current row's Mailmark into the public Mailmark field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Inifiles;
using SydaVan.LL.Swift.Options.Mailing;
using System.Collections.Generic;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
	/// Supply Chain ID form
	/// </summary>
	public partial class fmScidZonal : Office2007Form
    {
        private string strFilesDatPath;
        private Carrier enumMailProvider;
        /// <summary>
        /// The Mailmark INI path given to the constructor; ReadList and EditScid both pass it on to
        /// the INI helpers.
        /// </summary>
        private string strSupportDbPath;
        private List<Mailmark> ObjSCIDlist;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnScidSearch;
        private DataGridView dgSCIDlist;
        private DevComponents.DotNetBar.ButtonX btnNewScid;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn Default;
        /// <summary>
        /// Set while ShowList refills the grid, so the cell click handler takes no action during
        /// that time.
        /// </summary>
        private bool formLoading;
        private EventHandler handlerScidSelected;
        private DataGridViewTextBoxColumn CsvNumber;
        private DataGridViewTextBoxColumn CompanyName;
        private DataGridViewTextBoxColumn AddressLine1;
        private DataGridViewTextBoxColumn Postcode;
        private DataGridViewTextBoxColumn City;
        private DataGridViewTextBoxColumn Zone;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn Edit;
        private IContainer components;

        /// <summary>
		/// Retrieve the selected Mailmark
		/// </summary>
		public Mailmark Mailmark;

        /// <summary>
        /// Specify a list of loaded Mailmark object to be shown
        /// </summary>
        public List<Mailmark> SupplyChainIDlist { get; set; }

        public event EventHandler SCIDListUpdated;

        public fmScidZonal(string mailmarkIniPath, Carrier carrier)
        {
            strSupportDbPath = mailmarkIniPath;
            enumMailProvider = carrier;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the loaded list, or the carrier's IDs in the Mailmark INI file when none was given.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A null list means the caller supplied none, so the carrier's IDs are read from the
            // INI; a non-null empty list is shown as is.
            ShowList(SupplyChainIDlist ?? ReadList());
        }

        private List<Mailmark> ReadList()
        {
            // fmNewScid.IniCarrier turns the carrier into its INI section name, so this form and
            // the edit dialog use the same sections.
            return MailmarkIni.GetMailmarkSCIDs(strSupportDbPath, fmNewScid.IniCarrier(enumMailProvider));
        }

        private void ShowList(List<Mailmark> list)
        {
            formLoading = true;
            ObjSCIDlist = list;
            dgSCIDlist.Rows.Clear();
            foreach (Mailmark item in list)
            {
                // Eight cells, one more than fmScid: an unchecked default box, the ID, zonal ID,
                // owner, payer, agent, an empty cell and the button caption Edit.
                int row = dgSCIDlist.Rows.Add(false, item.SupplyChainID, item.ZonalSupplyChainID, item.Owner, item.Payer, item.Agent, "", "Edit");
                dgSCIDlist.Rows[row].Tag = item;
            }
            formLoading = false;
        }

        /// <summary>
        /// Enters a new ID (mailmark null) or changes one; the list is then read again from the INI.
        /// </summary>
        private void EditScid(Mailmark mailmark)
        {
            using (fmNewScid form = new fmNewScid(strSupportDbPath, enumMailProvider, mailmark))
            {
                // Only an OK result from the edit dialog leads to a refresh and the event.
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }
            ShowList(ReadList());
            SCIDListUpdated?.Invoke(this, EventArgs.Empty);
        }

        private void dgSCIDlist_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!formLoading && e.RowIndex >= 0 && e.ColumnIndex == Edit.Index)
            {
                // The cast relies on every row having been added by ShowList with a Mailmark in
                // its Tag.
                EditScid((Mailmark)dgSCIDlist.Rows[e.RowIndex].Tag);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The null-conditional and the as cast give a null Mailmark when nothing is selected.
            Mailmark = dgSCIDlist.CurrentRow?.Tag as Mailmark;
        }
    }
}
