using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    partial class fmScidZonal
    {
        private void InitializeComponent()
        {
            Default = new DataGridViewCheckBoxXColumn { HeaderText = "Default" };
            CsvNumber = new DataGridViewTextBoxColumn { HeaderText = "SCID" };
            Zone = new DataGridViewTextBoxColumn { HeaderText = "Zonal SCID" };
            CompanyName = new DataGridViewTextBoxColumn { HeaderText = "Owner" };
            AddressLine1 = new DataGridViewTextBoxColumn { HeaderText = "Payer" };
            Postcode = new DataGridViewTextBoxColumn { HeaderText = "Agent" };
            City = new DataGridViewTextBoxColumn { Visible = false };
            Edit = new DataGridViewButtonXColumn { HeaderText = "" };
            dgSCIDlist = new DataGridView { Name = "dgSCIDlist", Height = 200, AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            dgSCIDlist.Columns.AddRange(new DataGridViewColumn[] { Default, CsvNumber, Zone, CompanyName, AddressLine1, Postcode, City, Edit });
            btnScidSearch = new ButtonX { Text = "Search" };
            btnNewScid = new ButtonX { Name = "btnNewScid", Text = "New SCID..." };
            panelEx1 = new PanelEx();
            DesignerLayout.Stack(panelEx1, dgSCIDlist, btnScidSearch, btnNewScid);
            btnOk = new ButtonX { Name = "btnOk" };
            btnCancel = new ButtonX();
            DesignerLayout.Dialog(this, "Supply Chain IDs", panelEx1, btnOk, btnCancel);
            dgSCIDlist.CellContentClick += dgSCIDlist_CellContentClick;
            btnScidSearch.Click += (s, e) => ShowList(ReadList());
            btnNewScid.Click += (s, e) => EditScid(null);
            btnOk.Click += btnOk_Click;
        }
    }
}
