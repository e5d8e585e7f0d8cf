using System.ComponentModel;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
    /// Secured mail options form
    /// </summary>
    public partial class fmSecuredMail : Form
    {
        private IContainer components;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary>
        /// Holds the secured mail option controls.
        /// </summary>
        private ucSecuredMailOptions ucSecuredMailOptions1;

        /// <summary>
        /// Zonal secured mail
        /// </summary>
        public bool Zonal { get => ucSecuredMailOptions1.Zonal; set => ucSecuredMailOptions1.Zonal = value; }

        /// <summary>
        /// The collection date
        /// </summary>
        public string CollectionDate { get => ucSecuredMailOptions1.CollectionDate; set => ucSecuredMailOptions1.CollectionDate = value; }
    }
}
