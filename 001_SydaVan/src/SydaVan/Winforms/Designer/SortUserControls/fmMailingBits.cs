using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Winforms.Designer.SortUserControls
{
    /// <summary>
    /// user interface for the user to enter their overall sorting strategy,
    /// such as online addresses presented in or not in Postcode order,
    /// expected daily mailing volume, postcode sector, and several other
    /// settings.
    /// </summary>
    public partial class fmMailingBits: Form
    {
        private IContainer components;
        private ucMailingBits ucMailingBits1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;

        public fmMailingBits()
        {
            InitializeComponent();
        }

        /// <summary>
        /// set the maximum length of the Master Job Record, JIC file
        /// Mailing_Reference field to allow for DMOD2 or DMOD8 limits.
        /// </summary>
        public int MaxJicRefLength
        {
            set { ucMailingBits1.MaxJicRefLength = value; }
        }

        /// <summary>
        /// indicates whether the run mode will be a 'try-alternative sorts' type of
        /// run, or a 'Best-sort' or 'normal' mode.
        /// </summary>
        public bool TryAlternativeSorts
        {
            get { return ucMailingBits1.TryAlternativeSorts; }
            set { ucMailingBits1.TryAlternativeSorts = value; }
        }

        /// <summary>
        /// gets the index of the Try Alternatives item selected by the user
        /// 0=quick, 1=normal,2=best
        /// </summary>
        public int SortTypeIndex
        { 
            get { return ucMailingBits1.SortTypeIndex; }
            set { ucMailingBits1.SortTypeIndex = value; }
        }

        /// <summary>
        /// if a local sort, the prefix/sector/district of the locality sorted, e.g.
        /// 'DE65', found on Rails. (INFIX/TAIL).
        /// </summary>
        public string PostalArea
        {
            get { return ucMailingBits1.PostalArea; }
            set { ucMailingBits1.PostalArea = value; }
        }

        /// <summary>
        /// how many items the user anticipates writing to the output file each day
        /// </summary>
        public int DailyMailingVolume
        {
            get { return ucMailingBits1.DailyMailingVolume; }
            set { ucMailingBits1.DailyMailingVolume = value; }
        }

        /// <summary>
        /// the minimum output file size in bytes
        /// </summary>
        public int MinimumSelectionSize
        {
            get { return ucMailingBits1.MinimumSelectionSize; }
            set { ucMailingBits1.MinimumSelectionSize = value; }
        }

        /// <summary>
        /// gets the flag indicating that the run should discard 
        /// non machinable items, i.e., undeliverable items with properly formed address, 
        /// that we know we don't need to process, or insolvent.
        /// </summary>
    
        public bool DropBlankAddresses
        {
            get { return ucMailingBits1.DropBlankAddresses; }
            set { ucMailingBits1.DropBlankAddresses = value; }
        }

        /// <summary>
        /// the name of the Cell (or Consignment, or Bag, or Pallet, or CD ) 
        /// used to label
        /// the collection of mail. RM used as the cell when a DSA sort fails.
        /// GR at the moment
        /// MC for Mail cells for 2d to GD
        /// MS for Mail chutes
        /// </summary>
        public string MailCellDescription
        {
            get { return ucMailingBits1.MailCellDescription; }
            set { ucMailingBits1.MailCellDescription = value; }
        }

        /// <summary>
        /// gets the JIRP defined by the user and saved in the JIS
        /// </summary>
        public string JicReference
        {
            get { return ucMailingBits1.JicReference; }
            set { ucMailingBits1.JicReference = value; }
        }

        /// <summary>
        /// gets the flag indicating whether to opt-out the run from the
        /// Joint Industry Cell Reference to avoid duplicate references recorded in the JIC
        /// </summary>
        public bool JicOptOut
        {
            get { return ucMailingBits1.JicOptOut; }
            set { ucMailingBits1.JicOptOut = value; }
        }
        /// <summary>
        /// the default setting on the Mailing Bits dialogue was requested
        /// to default at on. 
        /// </summary>
        public bool JicOptOutEnabled
        {
            set { ucMailingBits1.JicOptOutEnabled = value; }
        }
        /// <summary>
        /// provides for user defaults
        /// </summary>
        public bool NewTitleEnabled
        {
            set { ucMailingBits1.NewTitleEnabled = value; }
        }

        /// <summary>
        /// Read-only; the range comes from what is entered in the embedded control and cannot be
        /// set from here.
        /// </summary>
        public string SelectionRange
        {
            get { return ucMailingBits1.SelectionRange; }
        }

        public bool NewTitle 
        {
            get{ return ucMailingBits1.NewTitle; }
            set { ucMailingBits1.NewTitle = value; }
        }

        /// <summary>
        /// Write-only; this form passes the flag on but never reports it back.
        /// </summary>
        public bool Machinable
        {
            set { ucMailingBits1.Machinable=value;}
        }
    }
}
