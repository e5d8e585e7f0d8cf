using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ibex.MailSort.Lookups;
using Kent.Boogaart.HelperTrinity.Extensions;
using SydaVan.Common;
using SydaVan.Core.MailSort.Lookups;
using SydaVan.UniversalSortEngine.Streams;
using IbexExceptionTracker;
using SydaVan.Core.Sort;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Mailmark variant of the DSA sort; T must also carry Mailmark fields and have a parameterless
    /// constructor so items can be created while reading.
    /// </summary>
    public class USESortMailmarkDSA<T> : USESortDSA<T>, IUSESortDSAMailmark where T : IUSEableMailmarkDSA, new()
    {
        protected bool wasMan;
        protected bool was70;
        public string MGemmaNameNational;
        public string MGemmaNameZonal;
        public string MGemmaNameManual1400;
        public string MGemmaNameManual70;
        /// <summary>
        /// Barcode URNs are counted separately for national and zonal output, so each stream
        /// numbers its items on its own.
        /// </summary>
        protected int _barcodeUrnNational;
        protected int _barcodeUrnZonal;
        protected string lastTempZonal;
        protected string _sapCode;
        protected System.IO.Stream MMailmarkReportN;
        protected System.IO.Stream MMailmarkReportZ;
        /// <summary>
        /// Keyed by sector string; a sector not yet seen has no entry, so lookups must handle a
        /// missing key rather than assume zero.
        /// </summary>
        protected Dictionary<string, int> _sectorCounts;
        protected int _directBags;
        protected int _zonalBags;

        protected bool _secondRun;
        //inner items class
        public class MailmarkItem
        {
            public string MailmarkItemID { get; set; }

            public string MailmarkPostcode { get; set; }

            public string MailmarkDPS { get; set; }

            public string MailmarkZone { get; set; }

            public string MailmarkBag { get; set; }

            public bool MailmarkSplitItem { get; set; }
        }
    }
}
