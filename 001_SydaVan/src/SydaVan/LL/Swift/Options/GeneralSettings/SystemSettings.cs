/*
 * Gathers the application's system-wide options into one object for a property grid. Nested
 * settings objects for aliases, address rules, UI, directories, the user, DPS generation, sort
 * rules and options, and report example data sit beside flat flags, paths, numbers and update
 * choices. Every property passes straight through to its own field or an auto-property, and this
 * class sets no defaults and sends no change notice. A nested object is therefore null until
 * something assigns it, and any value is kept as given. The attributes only shape how the grid
 * presents the options: Category groups them, Browsable(false) hides them and ReadOnly blocks
 * edits in the grid.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using SydaVan.LL.Swift.Options;
using Cysalin.LimeLicense;
using SydaVan.LL.Swift.Options.OutputOptions;
using SydaVan.LL.Swift.Options.AddressFields;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.UI;

namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    /// <summary>
    /// ExpandableObjectConverter lets a grid that shows this object as a property of something else
    /// expand it into its members instead of a single text cell.
    /// </summary>
    [Serializable()]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SystemSettings : BaseSystemSettings
    {
        private SystemFieldAlias _SystemFieldAliases;
        /// <summary>
        /// Category places this under System in a categorized grid. EditorBrowsable(Always) only
        /// affects member lists in a code editor and has no effect on the grid.
        /// </summary>
        [Browsable(true)]
        [Category("System")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public SystemFieldAlias SystemFieldAliases
        {
            get
            {
                // Returns the stored instance rather than a copy, so a grid that edits its members
                // changes the object held here.
                return this._SystemFieldAliases;
            }
            set
            {
                this._SystemFieldAliases = value;
            }

        }
        private AddressFieldDefaultRules _addressFieldDefaults;
        /// <summary>
        /// AddressFieldDefaults, Alternatives, Rules and GeneralOptions all carry Category Sorts,
        /// so a categorized grid lists them together.
        /// </summary>
        [Browsable(true)]
        [Category("Sorts")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public AddressFieldDefaultRules AddressFieldDefaults
        {
            get
            {
                return this._addressFieldDefaults;
            }
            set
            {
                this._addressFieldDefaults = value;
            }
        }

        private Alternatives _alternatives;
        [Browsable(true)]
        [Category("Sorts")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Alternatives Alternatives
        {
            get
            {
                return this._alternatives;
            }
            set
            {
                this._alternatives = value;
            }
        }


        /// <summary>
        /// UISettings and the other nested settings objects are held by reference, so assigning a
        /// new one replaces the whole object, not just some of its members.
        /// </summary>
        private UISettings _uiSettings;
        [Browsable(true)]
        [Category("System")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public UISettings UISettings
        {
            get
            {
                return this._uiSettings;
            }
            set
            {
                this._uiSettings = value;
            }
        }

        /// <summary>
        /// Directories in turn nests MailMarkDirectories, so the grid can expand this entry two
        /// levels deep to reach those paths.
        /// </summary>
        private Directories _Directories;
        [Browsable(true)]
        [Category("System")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Directories Directories
        {
            get
            {
                return this._Directories;
            }
            set
            {
                this._Directories = value;
            }
        }

        private AppUser _user;
        /// <summary>
        /// User is the only entry in the User category, and its AppUser value expands once more
        /// into the user's Company.
        /// </summary>
        [Browsable(true)]
        [Category("User")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public AppUser User
        {
            get
            {
                return this._user;
            }
            set
            {
                this._user = value;
            }
        }

        private DPSGeneration _dpsGeneration;
        [Browsable(true)]
        [Category("System")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public DPSGeneration DPSGeneration
        {
            get
            {
                return this._dpsGeneration;
            }
            set
            {
                this._dpsGeneration = value;
            }
        }

        private Rules _rules;
        [Browsable(true)]
        [Category("Sorts")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Rules Rules
        {
            get
            {
                return this._rules;
            }
            set
            {
                this._rules = value;
            }
        }

        /// <summary>
        /// GeneralOptions reads and writes this field, so assigning either the field or the
        /// property changes the same value.
        /// </summary>
        public SortGeneralOptions _sortGeneralOptions;

        [Browsable(true)]
        [Category("Reports")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        private ExampleData _exampleData;
        [Browsable(true)]
        [Category("Sorts")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public SortGeneralOptions GeneralOptions
        {
            get
            {
                return this._sortGeneralOptions;
            }
            set
            {
                this._sortGeneralOptions = value;
            }
        }

        /// <summary>
        /// Stores the example data selected by the user for use in reports.
        /// </summary>
        public ExampleData ExampleData 
        {
            get
            {
                return this._exampleData;
            }
            set
            {
                this._exampleData = value;
            }
        }

        private String _jobCategory;
        /// <summary>
        /// Browsable(false) hides JobCategory from the grid only; code can still get and set it.
        /// </summary>
        [Browsable(false)]
        public String JobCategory
        {
            get
            {
                return this._jobCategory;
            }
            set
            {
                this._jobCategory = value;
            }
        }

        private String _appVersion;
        /// <summary>
        /// ReadOnly(true) would stop edits in the grid, but Browsable(false) already hides the
        /// property, so ReadOnly has no visible effect here. The setter still accepts any value
        /// from code.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public String AppVersion
        {
            get
            {
                return this._appVersion;
            }
            set
            {
                this._appVersion = value;
            }
        }

        private String _comparerApp;
        /// <summary>
        /// This property, and the others here without a Category attribute, appear under the grid's
        /// default Misc group when the grid is categorized.
        /// </summary>
        public String ComparerApplication
        {
            get
            {
                return this._comparerApp;
            }
            set
            {
                this._comparerApp=value;
            }
        }

        private String _fileViewerApplication;
        public String FileViewerApplication
        {
            get
            {
                return _fileViewerApplication;
            }
            set
            {
                _fileViewerApplication=value;
            }
        }


        private int _sortVersion;
        /// <summary>
        /// Follows the same pattern as AppVersion: hidden and read-only as far as the grid goes,
        /// but freely writable from code.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public int SortVersion
        {
            get
            {
                return this._sortVersion;
            }
            set
            {
                this._sortVersion=value;
            }
        }

        /// <summary>
        /// These boolean options start false, as C# bools do, until something sets them.
        /// </summary>
        private bool _textFileOfDPSDefaults;
        public bool TextFileOfDPSDefaults
        {
            get
            {
                return this._textFileOfDPSDefaults;
            }
            set
            {
                this._textFileOfDPSDefaults=value;
            }
        }

        private bool _textFileOfPreparedData;
        public bool TextFileOfPreparedData
        {
            get
            {
                return this._textFileOfPreparedData;
            }
            set
            {
                this._textFileOfPreparedData=value;
            }
        }

        /// <summary>
        /// The property and its field carry different names, so field-based serialization of this
        /// [Serializable] class, or reflection over fields, sees _tntSegmentDirectory rather than
        /// the property name.
        /// </summary>
        private String _tntSegmentDirectory;
        public String WhistlSegmentDirectory
        {
            get
            {
                return this._tntSegmentDirectory;
            }
            set
            {
                this._tntSegmentDirectory=value;
            }
        }

        /// <summary>
        /// SuppressHowToProgress, SuppressRunConfirmation and
        /// SuppressParameterAdjustmentNotifications are independent flags, and setting one leaves
        /// the others unchanged.
        /// </summary>
        private bool _SuppressHowToProgress;
        public bool SuppressHowToProgress
        {
            get
            {
                return this._SuppressHowToProgress;
            }
            set
            {
                this._SuppressHowToProgress=value;
            }
        }

        private bool _suppressRunConfirmation;
        public bool SuppressRunConfirmation
        {
            get
            {
                return this._suppressRunConfirmation;
            }
            set
            {
                this._suppressRunConfirmation=value;
            }
        }

        private bool _suppressParameterAdjustmentNotifications;
        public bool SuppressParameterAdjustmentNotifications
        {
            get
            {
                return this._suppressParameterAdjustmentNotifications;
            }
            set
            {
                this._suppressParameterAdjustmentNotifications=value;
            }
        }
        private bool _checkForResourceUpdates;
        public bool CheckForResourceUpdates
        {
            get
            {
                return this._checkForResourceUpdates;
            }
            set
            {
                this._checkForResourceUpdates=value;
            }
        }
        private bool _OutputInvalidSort;
        public bool OutputInvalidSort
        {
            get
            {
                return this._OutputInvalidSort;
            }
            set
            {
                this._OutputInvalidSort=value;
            }
        }

        /// <summary>
        /// Null until assigned; the getter hands back the stored instance, so edits made through it
        /// persist here.
        /// </summary>
        private ProxySettings _proxy;
        public ProxySettings Proxy
        {
            get
            {
                return this._proxy;
            }
            set
            {
                this._proxy=value;
            }
        }

        /// <summary>
        /// Any int is accepted, including zero or a negative number. No unit or limit is applied
        /// here.
        /// </summary>
        private int _OdbcTimeout;
        public int OdbcTimeout
        {
            get
            {
                return this._OdbcTimeout;
            }
            set
            {
                this._OdbcTimeout=value;
            }
        }

        private bool _firstLaunch;
        /// <summary>
        /// Hidden from the grid, so only code sets or reads this flag.
        /// </summary>
        [Browsable(false)]
        public bool FirstLaunch
        {
            get
            {
                return this._firstLaunch;
            }
            set
            {
                this._firstLaunch=value;
            }
        }

        /// <summary>
        /// Update, UpdateType and ResourceUpdates store whatever values they are given, and nothing
        /// here ties them to ResourceUpdatePath or CheckForResourceUpdates.
        /// </summary>
        private UpdateSource _update;
        public UpdateSource Update
        {
            get
            {
                return this._update;
            }
            set
            {
                this._update=value;
            }
        }

        private UpdateType _updateType;
        public UpdateType UpdateType
        {
            get
            {
                return this._updateType;
            }
            set
            {
                this._updateType=value;
            }
        }

        private ResourceUpdateSource _resourceUpdates;
        public ResourceUpdateSource ResourceUpdates
        {
            get
            {
                return this._resourceUpdates;
            }
            set
            {
                this._resourceUpdates=value;
            }
        }

        /// <summary>
        /// Stored as given, with no check that the path exists or is well formed.
        /// </summary>
        private String _resourceUpdatePath;
        public String ResourceUpdatePath
        {
            get
            {
                return this._resourceUpdatePath;
            }
            set
            {
                this._resourceUpdatePath=value;
            }
        }

        private bool _permitTruncationWhenFixPostcodes;
        public bool PermitTruncationWhenFixPostcodes
        {
            get
            {
                return this._permitTruncationWhenFixPostcodes;
            }
            set
            {
                this._permitTruncationWhenFixPostcodes=value;
            }
        }

        private bool _hideCompletedUpdates;
        /// <summary>
        /// HideCompletedUpdates is likewise hidden from the grid and set only through code.
        /// </summary>
        [Browsable(false)]
        public bool HideCompletedUpdates
        {
            get
            {
                return this._hideCompletedUpdates;
            }
            set
            {
                this._hideCompletedUpdates=value;
            }
        }

        /// <summary>
        /// Backs EncodingConfidenceLevel. It is a float with no clamping, so a value such as 1.5 or
        /// -1 is stored unchanged.
        /// </summary>
        private float _minEncodingconfidence;
        private bool _processUnicode;
        /// <summary>
        /// Browsable(true) is already the default, so neither this attribute nor the one on
        /// ProcessUnicode changes how the grid shows them.
        /// </summary>
        [Browsable(true)]
        public float EncodingConfidenceLevel 
        {
            get
            {
                return this._minEncodingconfidence;
            }
            set
            {
                this._minEncodingconfidence=value;
            }
        }
        [Browsable(true)]
        public bool ProcessUnicode
        {
            get
            {
                return this._processUnicode;
            }
            set
            {
                _processUnicode=value;
            }
        }

        /// <summary>
        /// Adds a Royal Mail seed** address during processing.
        /// </summary>
        [Browsable(true)]
        [Category("AdvertisingMailSeedHandling")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool AutoInjectionRoyalMailSeed { get; set; }

        /// <summary>
        /// Adds a Citipost seed** address during processing.
        /// </summary>
        [Browsable(true)]
        [Category("AdvertisingMailSeedHandling")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool AutoInjectionCitipostSeed { get; set; }

        /// <summary>
        /// Adds a Secured Mail seed** address during processing.
        /// </summary>
        [Browsable(true)]
        [Category("AdvertisingMailSeedHandling")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool AutoInjectionSecuredMailSeed { get; set; }

        /// <summary>
        /// Adds a Whistl seed** address during processing.
        /// </summary>
        [Browsable(true)]
        [Category("AdvertisingMailSeedHandling")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool AutoInjectionWhistlSeed { get; set; }

        /// <summary>
        /// Adds a UKmail seed** address during processing.
        /// </summary>
        [Browsable(true)]
        [Category("AdvertisingMailSeedHandling")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool AutoInjectionUKmailSeed { get; set; }

        /// <summary>
        /// Adds a Digital Mail seed** address during processing.
        /// </summary>
        [Browsable(true)]
        [Category("AdvertisingMailSeedHandling")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool AutoInjectionDigitalStampSeed { get; set; }

        private bool _activatedOnline;
        /// <summary>
        /// Browsable(false) hides ActivatedOnline, so its System category never takes effect in the
        /// grid; code still reads and writes the flag.
        /// </summary>
        [Browsable(false)]
        [Category("System")]
        public bool ActivatedOnline
        {
            get
            {
                return this._activatedOnline;
            }
            set
            {
                this._activatedOnline=value;
            }
        }


    }
}
