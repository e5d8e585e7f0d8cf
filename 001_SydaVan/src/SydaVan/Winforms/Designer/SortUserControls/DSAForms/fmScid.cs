using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
	/// Supply Chain ID form
	/// </summary>
	public class fmScid : Office2007Form
    {
        /// <summary>
        /// Path to the data files folder used for searching supply chain IDs.
        /// </summary>
        private string strFilesDatPath;
        private string strSupportDbPath;
        private List<Mailmark> ObjSCIDlist;
        private Carrier enumMailProvider;

        /// <summary>
		/// Retrieve the selected Mailmark
		/// </summary>
		public Mailmark Mailmark;

        /// <summary>
        /// Set while the form is loading, so grid events raised during filling can be ignored.
        /// </summary>
        private bool formLoading;
        private EventHandler handlerScidSelected;
        private IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnScidSearch;
        private DataGridView dgSCIDlist;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn Default;
        private DataGridViewTextBoxColumn CsvNumber;
        private DataGridViewTextBoxColumn CompanyName;
        private DataGridViewTextBoxColumn AddressLine1;
        private DataGridViewTextBoxColumn Postcode;
        private DataGridViewTextBoxColumn City;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn Edit;
        private DevComponents.DotNetBar.ButtonX btnNewScid;

        /// <summary>
        /// Raised when the supply chain ID list has changed.
        /// </summary>
        public event EventHandler SCIDListUpdated;

        /// <summary>
        /// Specify a list of loaded Mailmark object to be shown
        /// </summary>
        public List<Mailmark> SupplyChainIDlist { get; set; }
    }
}
