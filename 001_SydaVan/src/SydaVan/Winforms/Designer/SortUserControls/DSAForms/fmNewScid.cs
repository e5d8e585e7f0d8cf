using SydaVan.UI.Wrappers.Logging;
using SydaVan.UI.Wrappers.Logging.Interface;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydaVan.Engine.Core.Api;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;
using System.Collections.Generic;
using System.ComponentModel;
using SydaVan.UI.Wrappers.LegacyFields;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
	/// New Supply Chain ID form
	/// </summary>
	public class fmNewScid : Office2007Form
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

        /// <summary>
        /// Get-only; holds the supply chain ID built by this form.
        /// </summary>
        public Mailmark Mailmark { get; }
    }
}
