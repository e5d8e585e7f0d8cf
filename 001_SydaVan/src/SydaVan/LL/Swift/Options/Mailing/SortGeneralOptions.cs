using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    /// <summary>
    /// Each settings class names itself as its own TypeConverter and derives from
    /// ExpandableObjectConverter, so a property grid shows it as an expandable node with its
    /// properties as children. [Serializable] lets the whole tree be binary serialized, so renaming
    /// or removing a field changes the stored shape.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(SortGeneralOptions))]
    public class SortGeneralOptions : ExpandableObjectConverter
    {
        private bool _SortIslandBagsToEnd;
        private bool _applyRegionalSortRegardless;
        private bool _allowSelectionWithdrawalToIncreaseTrayAverage;
        private bool _applyUnderSizeDirects;
        private bool _copyToMailingHouseRegardlessOfStatus;
        private bool _csvLineListingsRequired ;
        private int _maximumAcceptableRejectWarningLevel;
        private DirectResidueOrder _directResidueOrder;
        private FormatOnCSVLineListing _formatOnCSVLineListing;
        private string _rejectCode;
        private StandardTariffBasis _standardTariffBasis;
        private bool _applyVRDDiscount;
        private DSAOptions _dsaOptions;

        /// <summary>
        /// The fields keep their tnt prefix while the public properties use Whistl names, so a
        /// property grid shows the Whistl names and only code reads the fields.
        /// </summary>
        private int _tntStandardPremierCollectionDaysAdvance;
        private int _ukMailCollectionDaysAdvance;
        /// <summary>
        /// Holds a whole DayOfWeek, not just Monday, despite the name; the default value is Sunday.
        /// </summary>
        private DayOfWeek _tntPremierMondayCollection;
        private bool _tntWeekdayOnly;
        private bool _ukMailWeekdayOnly;

        /// <summary>
        /// Day counts default to zero and nothing here checks them, so zero or a negative value
        /// passes through to whatever works out the dates.
        /// </summary>
        private int _rmPostingDateAdvance;
        private bool _rmPostingDateWeekdayOnly;
        private bool _rmCDWeekdayOnly;
        private int _rmCDdateAdvance;
        private bool _earlyRoyalMailXml;
        private bool _allowAutoDPSLevelAdjustment;
        private int _citipostCollectionDaysAdvance;
        private bool _citipostWeekdayOnly;
        private MailmarkOptions _mailmarkOptions;
        private bool _includeSectorLevelMatchesInFullyPostcodedTest;

        /// <summary>
        /// All of the Mailmark settings for the sort.
        /// </summary>
        public MailmarkOptions MailmarkOptions
        {
            get
            {
                return this._mailmarkOptions;
            }
            set
            {
                this._mailmarkOptions = value;
            }
        }
        /// <summary>
        /// All of the DSA settings for the sort.
        /// </summary>
        public DSAOptions DsaOptions
        {
            get
            {
                return this._dsaOptions;
            }
            set
            {
                this._dsaOptions = value;
            }
        }
        /// <summary>
        /// A plain flag with no default beyond false.
        /// </summary>
        public bool ApplyVRDDiscount
        {
            get
            {
                return _applyVRDDiscount;
            }
            set
            {
                _applyVRDDiscount = value;
            }
        }
        /// <summary>
        /// Whether or not to sort the island bags to the end of the segment.
        /// </summary>
        public bool SortIslandBagsToEnd
        {
            get
            {
                return _SortIslandBagsToEnd;
            }
            set
            {
                _SortIslandBagsToEnd = value;
            }
        }
        /// <summary>
        /// Null by default; nothing here validates its length or content.
        /// </summary>
        public String RejectCode
        {
            get
            {
                return this._rejectCode;
            }
            set
            {
                this._rejectCode=value;
            }
        }
        /// <summary>
        /// An unchecked int; zero or a negative value is stored as given.
        /// </summary>
        public int MaximumAcceptableRejectWarningLevel
        {
            get
            {
                return this._maximumAcceptableRejectWarningLevel;
            }
            set
            {
                this._maximumAcceptableRejectWarningLevel = value;
            }
        }
        /// <summary>
        /// An enum field defaults to its zero value until it is set.
        /// </summary>
        public DirectResidueOrder DirectResidueOrder
        {
            get
            {
                return this._directResidueOrder;
            }
            set
            {
                this._directResidueOrder = value;
            }
        }
        public FormatOnCSVLineListing FormatOnCSVLineListing
        {
            get
            {
                return this._formatOnCSVLineListing;
            }
            set
            {
                this._formatOnCSVLineListing = value;
            }
        }
        /// <summary>
        /// Whether or not to generate any csv line listings requested by the user.
        /// </summary>
        public bool CSVLineListingsRequired
        {
            get
            {
                return this._csvLineListingsRequired;
            }
            set
            {
                this._csvLineListingsRequired = value;
            }
        }
        /// <summary>
        /// Defines what tariff basis to use for tariffing as a default.
        /// </summary>
        public StandardTariffBasis StandardTariffBasis
        {
            get
            {
                return this._standardTariffBasis;
            }
            set
            {
                this._standardTariffBasis = value;
            }
        }
        /// <summary>
        /// Indicates whether regional sortation should take place. Regardless of whether output DPS levels are sufficient or not.
        /// </summary>
        public bool ApplyRegionalSortRegardless
        {
            get
            {
                return this._applyRegionalSortRegardless;
            }
            set
            {
                this._applyRegionalSortRegardless = value;
            }
        }
        public bool AllowSelectionWithdrawalToIncreaseTrayAverage
        {
            get
            {
                return this._allowSelectionWithdrawalToIncreaseTrayAverage;
            }
            set
            {
                this._allowSelectionWithdrawalToIncreaseTrayAverage = value;
            }
        }
        /// <summary>
        /// Whether to allow undersized directs into the sort for sortation as normal.
        /// </summary>
        public bool ApplyUnderSizeDirects
        {
            get
            {
                return this._applyUnderSizeDirects;
            }
            set
            {
                this._applyUnderSizeDirects = value;
            }
        }
        public bool IncludeSectorLevelMatchesInFullyPostcodedTest
        {
            get
            {
                return this._includeSectorLevelMatchesInFullyPostcodedTest;
            }
            set
            {
                this._includeSectorLevelMatchesInFullyPostcodedTest = value;
            }
        }
        public bool CopyToMailingHouseRegardlessOfStatus
        {
            get
            {
                return this._copyToMailingHouseRegardlessOfStatus;
            }
            set
            {
                this._copyToMailingHouseRegardlessOfStatus = value;
            }
        }
        /// <summary>
        /// Determines how far in advance the UK Mail collection date (to be displayed upon the bags) should be.
        /// </summary>
        public int UkMailCollectionDaysAdvance
        {
            get
            {
                return this._ukMailCollectionDaysAdvance;
            }
            set
            {
                this._ukMailCollectionDaysAdvance = value;
            }
        }
        /// <summary>
        /// Determines if UK Mail can only be collected on weekdays.
        /// </summary>
        public bool UkMailWeekdayOnly
        {
            get
            {
                return this._ukMailWeekdayOnly;
            }
            set
            {
                this._ukMailWeekdayOnly = value;
            }
        }

        /// <summary>
        /// Determines how far in advance the Citipost collection date (to be displayed upon the bags) should be.
        /// </summary>
        public int CitipostCollectionDaysAdvance
        {
            get
            {
                return this._citipostCollectionDaysAdvance;
            }
            set
            {
                this._citipostCollectionDaysAdvance = value;
            }
        }
        /// <summary>
        /// Determines if Citipost can only be collected on weekdays.
        /// </summary>
        public bool CitipostMailWeekdayOnly
        {
            get
            {
                return this._citipostWeekdayOnly;
            }
            set
            {
                this._citipostWeekdayOnly = value;
            }
        }

        /// <summary>
        /// Determines how far in advance the Secured Mail collection date (to be displayed upon the bags) should be.
        /// </summary>
        public int SecuredMailCollectionDaysAdvance { get; set; }

        /// <summary>
        /// Determines if Secured Mail can only be collected on weekdays.
        /// </summary>
        public bool SecuredMailWeekdayOnly { get; set; }

        /// <summary>
        /// The number of days advance of Standard collection that Premier collection should be.
        /// </summary>
        public int WhistlStandardPremierCollectionDaysAdvance
        {
            get
            {
                return this._tntStandardPremierCollectionDaysAdvance;
            }
            set
            {
                this._tntStandardPremierCollectionDaysAdvance=value;
            }
        }
        /// <summary>
        /// Whether or not Whistl Mail collection takes place on weekdays only.
        /// </summary>
        public bool WhistlWeekdayOnly
        {
            get
            {
                return this._tntWeekdayOnly;
            }
            set
            {
                this._tntWeekdayOnly=value;
            }
        }
        /// <summary>
        /// Which day of the week Whistl Premier collects to begin on.
        /// </summary>
        public DayOfWeek WhistlPremierMondayCollection
        {
            get
            {
                return this._tntPremierMondayCollection;
            }
            set
            {
                this._tntPremierMondayCollection=value;
            }
        }
        /// <summary>
        /// The number of days ahead of today used for the Royal Mail posting date.
        /// </summary>
        public int RMPostingDateAdvance
        {
            get
            {
                return this._rmPostingDateAdvance;
            }
            set
            {
                this._rmPostingDateAdvance = value;
            }
        }
        /// <summary>
        /// Whether or not the posting date generator should generate jobs for weekdays only.
        /// </summary>
        public bool RMPostingDateWeekdayOnly
        {
            get
            {
                return this._rmPostingDateWeekdayOnly;
            }
            set
            {
                this._rmPostingDateWeekdayOnly=value;
            }
        }
        /// <summary>
        /// Weekday-only flag for the Royal Mail collection date, kept apart from the posting-date
        /// flag.
        /// </summary>
        public bool RMCDWeekdayOnly
        {
            get
            {
                return this._rmCDWeekdayOnly;
            }
            set
            {
                this._rmCDWeekdayOnly=value;
            }
        }
        /// <summary>
        /// The number of days advance that the RM collection date to takes place.
        /// </summary>
        public int RMCDDateAdvance
        {
            get
            {
                return this._rmCDdateAdvance;
            }
            set
            {
                this._rmCDdateAdvance=value;
            }
        }
        /// <summary>
        /// Whether to generate the Royal Mail Xml file for the earlier day, or the same day as postage.
        /// </summary>
        public bool EarlyRoyalMailXml
        {
            get
            {
                return this._earlyRoyalMailXml;
            }
            set
            {
                this._earlyRoyalMailXml=value;
            }
        }

        
        /// <summary>
        /// The tray dimensions and the wiggle room are stored without units or checks; they default
        /// to zero until they are configured.
        /// </summary>
        public int TrayHeight { get; set; }
        


        public int TrayDepth { get; set; }



        public int TrayWiggleRoom { get; set; }


        /// <summary>
        /// Whether or not to use the item thickness as a method of controlling the tray fill.
        /// </summary>
        public bool UseItemThicknessToControlTrayFill { get; set; }

        /// <summary>
        /// Defaults to false, so automatic DPS-level adjustment stays off until it is enabled.
        /// </summary>
        public bool AllowAutoDPSLevelAdjustment
        {
            get
            {
                return this._allowAutoDPSLevelAdjustment;
            }
            set
            {
                this._allowAutoDPSLevelAdjustment = value;
            }
        }
    }
}
