/*
 * Dialog that forwards a carrier's account, reject tariff, collection date, zonal flag and split
 * type to one embedded options control, holding no state of its own.
 */
using System.ComponentModel;

using System.Windows.Forms;

using DevComponents.DotNetBar;

using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.UniversalSortEngine;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// provides the options for UK Mail to save to the DSAParamFile.
    /// </summary>
    public partial class fmUKMail: Form
    {
        #region Controls

        private IContainer components;
        private ucUKMailOptions ucUKMailOptions1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;

        #endregion

        #region Constructors
        public fmUKMail()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public string Account
        {
            get { return ucUKMailOptions1.Account; }
            set { ucUKMailOptions1.Account=value;}
        }

        /// <summary>
        /// Enum value from the DSA options namespace, passed through unchanged.
        /// </summary>
        public UKMailRejectTariff RejectTariff
        {
            get { return ucUKMailOptions1.RejectTariff; }
            set { ucUKMailOptions1.RejectTariff=value;}
        }

        /// <summary>
        /// The collection date travels as text and is not parsed by this form.
        /// </summary>
        public string CollectionDate
        {
            get { return ucUKMailOptions1.CollectionDate; }
            set { ucUKMailOptions1.CollectionDate=value;}
        }

        public bool Zonal
        {
            get { return ucUKMailOptions1.Zonal; }
            set { ucUKMailOptions1.Zonal=value;}
        }

        /// <summary>
        /// Uses the split-type enum nested in the sort engine's DSA parameters class, so this form
        /// refers to the sort engine namespace for this one type.
        /// </summary>
        public USEDSAParams.DSASplitTypes SplitType
        {
            get { return ucUKMailOptions1.SplitType; }
            set { ucUKMailOptions1.SplitType=value;}
        }

        #endregion
    }
}
