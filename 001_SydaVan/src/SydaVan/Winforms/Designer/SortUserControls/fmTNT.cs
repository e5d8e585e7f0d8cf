/*
 * Dialog that exposes a carrier's service, account, mailing house, depot, purchase order,
 * collection date and two flags by forwarding each to one embedded options control, storing
 * nothing itself.
 */
using System.ComponentModel;

using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// provides the options for TNT to save to the DSAParamFile.
    /// </summary>
    public partial class fmTNT: Form
    {
        #region Controls

        private IContainer components;
        private ucTNTOptions ucTNTOptions1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;

        #endregion

        #region Constructors

        public fmTNT()
        {
            // Creates the embedded control; the properties below would throw if used before it
            // exists.
            InitializeComponent();

        }

        #endregion

        #region Properties

        public string Service
        {
            get { return ucTNTOptions1.Service; }
            set { ucTNTOptions1.Service=value;}
        }

        public string Account
        {
            get { return ucTNTOptions1.Account; }
            set { ucTNTOptions1.Account=value;}
        }

        public string MailingHouse
        {
            get { return ucTNTOptions1.MailingHouse; }
            set { ucTNTOptions1.MailingHouse=value;}
        }
        public string CollectionDepot   
        {
            get { return ucTNTOptions1.CollectionDepot; }
            set { ucTNTOptions1.CollectionDepot = value; }
        }

        public string PurchaseOrder
        {
            get { return ucTNTOptions1.PurchaseOrder; }
            set { ucTNTOptions1.PurchaseOrder=value;}
        }
        public bool Zonal
        {
            get { return ucTNTOptions1.Zonal; }
            set { ucTNTOptions1.Zonal=value;}
        }
        /// <summary>
        /// A boolean switch forwarded both ways; the form does not build any file names itself.
        /// </summary>
        public bool FileNamingConvention
        {
            get { return ucTNTOptions1.FileNamingConvention; }
            set { ucTNTOptions1.FileNamingConvention=value;}
        }

        /// <summary>
        /// The collection date is a string, not a DateTime, so this form does no date parsing or
        /// formatting; whatever text the control holds is returned as it is.
        /// </summary>
        public string CollectionDate
        {
            get { return ucTNTOptions1.CollectionDate; }
            set { ucTNTOptions1.CollectionDate=value;}
        }
        #endregion
    }
}
