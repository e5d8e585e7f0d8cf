using SydaVan.UI.Wrappers.Logging;
using SydaVan.UI.Wrappers.Logging.Interface;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydaVan.Engine.Core.Api;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Enums;
using SydaVan.LL.Swift.Options.Mailing;
using System.Collections.Generic;
using SydaVan.UI.Wrappers.LegacyFields;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
	/// Supply Chain ID form
	/// </summary>
	public class fmScidZonal : Office2007Form
    {
        /// <summary>
        /// Path to the data files folder used for searching supply chain IDs.
        /// </summary>
        private string strFilesDatPath;
        private Carrier enumMailProvider;
        private string strSupportDbPath;
        private List<Mailmark> ObjSCIDlist;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnScidSearch;
        /// <summary>
        /// Grid of supply chain IDs, with a Zone column that fmScid does not have.
        /// </summary>
        private DataGridView dgSCIDlist;
        private DevComponents.DotNetBar.ButtonX btnNewScid;
        private DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn Default;
        /// <summary>
        /// Set while the form is loading, so grid events raised during filling can be ignored.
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

        /// <summary>
        /// Raised when the supply chain ID list has changed.
        /// </summary>
        public event EventHandler SCIDListUpdated;
    }
}
