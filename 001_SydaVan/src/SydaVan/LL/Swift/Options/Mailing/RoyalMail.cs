/*
 * Holds the Royal Mail sort settings for a mailing. These cover service, level, piece format,
 * weight and thickness, container limits, discounts, postal area, directories, unsorted modes, the
 * JIC reference and opt-out, and a single drop token. Properties are plain field or auto-property
 * accessors with no checks, so reference members such as Discounts, Weight and ItemThickness are
 * null until assigned. The class is its own ExpandableObjectConverter, shown under the Sort
 * category. ReadOnly(true) members appear in a PropertyGrid but cannot be edited there, and
 * Browsable(false) members are hidden from it, yet both kinds stay settable from code.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using SydaVan.IO;
using SydaVan.LL.Swift.Options.Services;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(RoyalMail))]
    [Category("Sort")]
    [Description("Expand to change the Royal Mail settings for the application.")]
    [Browsable(true)]
    public class RoyalMail : ExpandableObjectConverter
    {
        #region Member variables

        private Service _service;
        /// <summary>
        /// Declared internal rather than private, so code in the same assembly can set it directly
        /// without going through Level. RoyalMailForDsa's own Level never reads it.
        /// </summary>
        internal Level _level;
        private PieceFormat _pieceFormat;
        private bool _tryAlternativeSorts;
        private String _postalArea;
        private Int32 _maxContainerContentWeight;
        private Int32 _minimumSelectionSize;
        private Int32 _dailyMailVolume;
        private Enclosure _transportedIn;
        private RoyalMailDiscount _discounts;
        private Weight _weight;
        private String _mailingReference;
        private String _mailHouseDirectory;
        private bool _dropBlankAddresses;
        private String _futureTable;
        private bool _useFutureTable;
        private bool _unsortedInputOrder;
        private bool _unsortedNatural;
        private string _jicref;
        private bool _jicOptOut;
        private string _singleDropToken;
        #endregion

        #region Properties

        public String JicRef
        {
            get { return _jicref; }
            set { _jicref = value; }
        }

        public Boolean JicOptoutAdmail
        {
            get { return _jicOptOut; }
            set { _jicOptOut = value; }
        }


      /// <summary>
      /// SortSelectionRange is visible, while the string SelectionRange is hidden; nothing here
      /// keeps the two in step.
      /// </summary>
      public SortSelectionRange SortSelectionRange { get; set; }

        [Browsable(false)]
        public String SelectionRange { get; set; }

        public String MailingReference
        {
            get { return _mailingReference; }
            set { _mailingReference = value; }
        }

        /// <summary>
        /// ReadOnly(true) only stops editing in the grid; code can still set DailyMailVolume.
        /// </summary>
        [ReadOnly(true)]
        public Int32 DailyMailVolume
        {
            get { return _dailyMailVolume; }
            set { _dailyMailVolume = value; }
        }

        public RoyalMailDiscount Discounts
        {
            get { return _discounts; }
            set { _discounts = value; }
        }

        public Level Level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Hidden from the grid; like MaxItems and ContainerDepth, it can only be set from code.
        /// </summary>
        [Browsable(false)]
        public Int32 MaxContainerContentWeight
        {
            get { return _maxContainerContentWeight; }
            set { _maxContainerContentWeight = value; }
        }

        // DL tray 200 would fail with CPP
        [Browsable(false)]
        public Int32 MaxItems { get; set; }

        public PieceFormat PieceFormat
        {
            get { return _pieceFormat; }
            set { _pieceFormat = value; }
        }

        /// <summary>
        /// Browsable(true) is the default, so Weight appears in the grid like the unmarked
        /// properties.
        /// </summary>
        [Browsable(true)]
        public Weight Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [Browsable(true)]
        public Thickness ItemThickness { get; set; }

        [Browsable(true)]
        public Boolean OnParade { get; set;}

        [Browsable(false)]
        public Int32 ContainerDepth {get;set;}

        public Boolean TryAlternativeSorts
        {
            get { return _tryAlternativeSorts; }
            set { _tryAlternativeSorts = value; }
        }

        // Unsorted sortation Input order not process
        public Boolean UnsortedInputOrder
        {
            get { return _unsortedInputOrder; }
            set { _unsortedInputOrder = value; }
        }

        // for TM Retail.
        public Boolean UnsortedNatural
        {
            get { return _unsortedNatural; }
            set { _unsortedNatural = value; }
        }

        /// <summary>
        /// Stored as a free string with no format check.
        /// </summary>
        public String PostalArea
        {
            get { return _postalArea; }
            set { _postalArea = value; }
        }

        [Browsable(false)]
        public Int32 MinimumSelectionSize
        {
            get { return _minimumSelectionSize; }
            set { _minimumSelectionSize = value; }
        }

        /// <summary>
        /// An enum property, so it starts at the Service zero value until set.
        /// </summary>
        public Service Service
        {
            get { return _service; }
            set { _service = value; }
        }

        public Enclosure TransportedIn
        {
            get { return _transportedIn; }
            set { _transportedIn = value; }
        }

        /// <summary>
        /// A plain path string; nothing here checks that the directory exists.
        /// </summary>
        public String MailHouseDirectory
        {
            get { return _mailHouseDirectory; }
            set { _mailHouseDirectory = value; }
        }

        [Browsable(false)]
        public String FutureTable
        {
            get { return _futureTable; }
            set { _futureTable = value; }
        }

        // Controlled From eSlim
      public Boolean UseFutureTable
        {
            get { return _useFutureTable; }
            set { _useFutureTable = value; }
        }

        // description allows the carrier xmls to be filtered on the OC webpage - for x-fer to mailtrace
        public string MailCellDescription { get; set; }

        // Retail - seeds and gardens are allowed 1st and 2nd class
        public AddressedCategory AddressedCategory { get; set; }

        // New title logic on - sent to conditions of acceptance Mailsort and MailmarkProductionSettings
        public bool NewTitle { get; set; }

        /// <summary>
        /// Visible in the grid; it defaults to false, so blank addresses are kept unless this is
        /// turned on.
        /// </summary>
        public bool DropBlankAddresses
      {
         get
         {
            return _dropBlankAddresses;
         }
         set
         {
            _dropBlankAddresses = value;
         }
      }

      // This value is used when exception opping a retail only job
     [ReadOnly(true)]
      public String SingleDropToken
      {
         get { return _singleDropToken; }
         set { _singleDropToken = value; }
      }

        /// <summary>
        /// Built once per instance from the enum type's full name, a dot and the member name, so it
        /// ends in ".DocketHub". As a public readonly field rather than a property, a PropertyGrid
        /// does not show it.
        /// </summary>
        public readonly String BAG_LABEL_DOCKETHUB = typeof(IO.Options.Carriers.Enums.RoyalMail.BagLabelGroup).ToString() + "." + IO.Options.Carriers.Enums.RoyalMail.BagLabelGroup.DocketHub.ToString();
        /// <summary>
        /// Follows the same pattern with the Other member. Comparing a group string against these
        /// values only matches if that string was formatted the same way.
        /// </summary>
        public readonly String BAG_LABEL_OTHER = typeof(IO.Options.Carriers.Enums.RoyalMail.BagLabelGroup).ToString() + "." + IO.Options.Carriers.Enums.RoyalMail.BagLabelGroup.Other.ToString();

        #endregion
    }
}
