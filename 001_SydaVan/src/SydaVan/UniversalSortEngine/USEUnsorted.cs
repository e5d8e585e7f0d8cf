using System;
using System.Collections.Generic;
using System.IO;
using Ibex.MailSort.Lookups;
using IbexExceptionTracker;
using Kent.Boogaart.HelperTrinity;
using Kent.Boogaart.HelperTrinity.Extensions;
using SydaVan.Common;
using SydaVan.Core.MailSort.Lookups;
using SydaVan.Core.Sort;
using SydaVan.UniversalSortEngine.Streams;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Base for unsorted input; disposable because it holds file streams and writers that must be
    /// closed.
    /// </summary>
    public abstract class USEUnsorted<T> : IDisposable, IUSEUnsorted where T : IUSEable, new()
    {
        protected string _tempDumpFileName;

        // ----- Events -----------------------------------------------------------------------------------------------
        public event StatusEventHandler SettingUp;

        public event StatusEventHandler SetUpCompleted;

        public event StatusEventHandler Aborted;

        public event AddEventHandler Added;

        public event StatusEventHandler AddCompleted;

        public event StatusEventHandler Preparing;

        public event StatusEventHandler PrepareCompleted;

        public event StatusEventHandler Sorting;

        public event StatusEventHandler SortCompleted;

        public event AllocateEventHandler Allocating;

        public event AllocateEventHandler AllocateCompleted;

        public event StatusEventHandler ExtraProcessing;

        public event StatusEventHandler ExtraProcessingCompleted;

        public event StatusEventHandler Reading;

        public event ReadEventHandler ReadItem;

        public event StatusEventHandler ReadCompleted;

        public event StatusEventHandler ReportCreating;

        public event StatusEventHandler ReportCreated;

        // ----- Public properties ------------------------------------------------------------------------------------

        public string InputDelimiter { get; set; }

        public string OutputDelimiter { get; set; }

        public int NumberOfAddressLines { get; set; }

        public SortStatuses SortStatus { get; }

        public string MailmarkFilename { get; }

        //protected
        protected SydaVan.Core.Sort.Sorter2<T> MDataSorter;

        protected DSACodes MDSACodeLup;

        protected System.IO.Stream MDataDump;

        protected int MEndofSection;

        protected int MCurrentSection;

        protected string MMailmarkFilename;

        protected int MDPSFull;

        protected int MDPSDefault;

        protected int MDPSRejects;

        protected string _tempFileLocationPath;

        protected string _tempPath;

        protected FileStream _fsMailmark;

        protected List<string> _mailmarkFiles;

        protected StreamWriter _swMailmark;

        protected string _tempMMFileName;

        protected USEParams MUSEParams;

        internal SortHelper _sortHelper;

        protected int _barcodeURN;

        protected int MItemsPerBag;

        /// <summary>
        /// An array rather than a single count, allowing a last-bag figure per category.
        /// </summary>
        protected int[] MLastBagItems;

        protected int MUKBags;

        protected int MInternationalBags;

        protected int MBFPOBags;

        protected int MTotalInternationals;

        protected int MTotalBFPO;

        protected int MTotalUK;

        protected int MTotalRejects;

        protected int MTotalItems;

        /// <summary>
        /// Readonly list of bag IDs; its contents change but the list itself is fixed for the
        /// object's life.
        /// </summary>
        protected readonly List<string> MBagIDs;

        protected int MCurrentBag;

        protected string MCurrentBagID;

        protected int MThisBagItems;

        protected bool MAborted;

        protected Dictionary<string, int> MBags;

        protected Dictionary<string, int> MBagType;

        protected readonly Dictionary<string, int> FlagTemp;

        protected System.IO.Stream MReport;

        protected SortStatuses MSortStatus;

        protected readonly string DSACodePath;

        /// <summary>
        /// Byte patterns are kept as arrays so input can be matched against raw bytes without
        /// decoding to text.
        /// </summary>
        protected byte[] _swishZoneSearchBytes;

        protected byte[] _newLineBytes;

        protected byte[] _encodingDetect;

        protected byte[] _fsFieldTable;

        protected byte[] _fsUSDelimiter;

        protected byte[] _fsRecordTerminator;

        protected int PostCodeAcc;

        public int TempBags;

        //private
        private readonly Dictionary<string, string> _codeLookup;

        /// <summary>
        /// One shared Random instance avoids repeated seeds from creating several in quick
        /// succession.
        /// </summary>
        private readonly Random _random;

        private SydaVan.UniversalSortEngine.Streams.IUSEItemConverter _itemConverter;


        private string _lastValue;

        internal bool _hasRun;
        /// <summary>
        /// Running counter used to preserve input order of items.
        /// </summary>
        protected int itemOrder;
    }

    /// <summary>
    /// Mailmark form of the unsorted engine; T must support Mailmark DSA fields.
    /// </summary>
    public class USEUnsortedMailmark<T> : USEUnsorted<T>, IUSEUnsortedMailmark where T : IUSEableMailmarkDSA, new()
    {
        public string MGemmaNameNational;

        public string MGemmaNameZonal;

        //private otherstuff
        private int _itemCounter;

        private string _currentCode;

        private SydaVan.Core.MailSort.Lookups.IMailSortCodeLookup _mailSortCodeLookup;

        protected System.IO.Stream MMailmarkReport;

        /// <summary>
        /// Temporary files listed here are meant for removal once processing ends.
        /// </summary>
        protected List<string> tempsToDelete;

        private int _fileCounter;

        //inner items class
        public class MailmarkItem
        {
            public string MailmarkItemID { get; set; }

            public string MailmarkPostcode { get; set; }

            public string MailmarkDPS { get; set; }

            public string MailmarkZone { get; set; }

            public string MailmarkBag { get; set; }
        }
    }
}
