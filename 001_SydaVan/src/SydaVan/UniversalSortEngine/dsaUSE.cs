/*
 * Declares the contracts of the universal sort engine: a protobuf-serialised set of carrier code
 * tables, a bag record with zone counts, event handler shapes, and a family of sort interfaces.
 * IUSESort carries the common lifecycle of setup, adding items, preparing, output, reports and
 * reading back, with start and completed events for each phase. Carrier-specific and Mailmark
 * interfaces extend it with reports, XML streams and bag files. Several of them redeclare members
 * they already inherit, so an implementer must satisfy each declaration.
 */
using System.Collections.Generic;


namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Holds six carrier code tables, each mapping an outer key to an inner key-value table. The
    /// ProtoMember numbers 1 to 6 identify the fields in serialised data, so renumbering or reusing
    /// one breaks reading data written earlier.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class DSACodes
    {        
        [ProtoBuf.ProtoMember(1)]
	    public readonly Dictionary<string, Dictionary<string, string>> TheDeliveryGroupCodesDict;

        [ProtoBuf.ProtoMember(2)]
        public readonly Dictionary<string, Dictionary<string, string>> TheDeliveryGroupRoutingDict;

        [ProtoBuf.ProtoMember(3)]
        public readonly Dictionary<string, Dictionary<string, string>> UkMailCodesDict;

        [ProtoBuf.ProtoMember(4)]
        public readonly Dictionary<string, Dictionary<string, string>> WhistlDepotsDict;

        [ProtoBuf.ProtoMember(5)]
        public readonly Dictionary<string, Dictionary<string, string>> WhistlPrioritiesDict;

        [ProtoBuf.ProtoMember(6)]
        public readonly Dictionary<string, Dictionary<string, string>> WhistlDepotIDsDict;
    }


    /// <summary>
    /// Allocation events use the same argument type as add events, USEEventArgs.
    /// </summary>
    public delegate void AllocateEventHandler(object sender, USEEventArgs e);

    /// <summary>
    /// Contents of one bag in a carrier sort: total items, per-zone counts for A to D plus Z,
    /// postcode areas and split kind. All members are public fields, and nothing here keeps the
    /// zone counts in step with BagItems.
    /// </summary>
    public class DSABag
    {
        /// <summary>
        /// Specifies whether the bag is zonal or national sort.
        /// </summary>
        public enum SplitIndcators : int {national, zonal, unsortable }

        /// <summary>
        ///     Store the SSC of the items in the bag
        /// </summary>
        public string SSC = "";

        /// <summary>
        ///     Number of items in the bag
        /// </summary>
        public int BagItems = 0;

        /// <summary>
        ///     Number of Zone A items in the bag
        /// </summary>
        public int ZoneA = 0;

        /// <summary>
        ///     Number of Zone B items in the bag
        /// </summary>
        public int ZoneB = 0;

        /// <summary>
        ///     Number of Zone C items in the bag
        /// </summary>
        public int ZoneC = 0;

        /// <summary>
        ///     Number of Zone D items in the bag
        /// </summary>
        public int ZoneD = 0;

        /// <summary>
        ///     This is the zone for the UKM Olympus service
        /// </summary>
        public int ZoneZ = 0;

        /// <summary>
        ///     Represents 'AB''XY' group name
        /// </summary>
        public string BagID = "";

        /// <summary>
        ///     Represents the postcode area
        /// </summary>
        public readonly List<string> BagPostcodeArea = new List<string>();

        /// <summary>
        /// Defaults to national, which is the first and zero value of SplitIndcators.
        /// </summary>
        public SplitIndcators SplitIndicator = SplitIndcators.national;

        /// <summary>
        ///     Whistl specific
        /// </summary>
        public string Depot = "";

    }

        
    /// <summary>
    /// Common sort contract. The Sorting and Allocating events have no matching method here.
    /// Dispose is a plain member rather than coming from IDisposable, so a using block needs the
    /// implementing class to declare IDisposable itself.
    /// </summary>
    public interface IUSESort
    {
        void Setup(USEParams useparams);

        event StatusEventHandler SettingUp;
        event StatusEventHandler SetUpCompleted;
        event StatusEventHandler Aborted;

        /// <summary>
        /// Adds an item to the sort collection
        /// </summary>
        /// <param name="item"></param>
        /// <returns>True if adding the item threw an exception</returns>
        bool Add(IUSEable item);
        /// <summary>
        /// Added uses AddEventHandler with USEEventArgs, while most other phase events use
        /// StatusEventHandler.
        /// </summary>
        event AddEventHandler Added;
        event StatusEventHandler AddCompleted;

        void Prepare();
        event StatusEventHandler Preparing;
        event StatusEventHandler PrepareCompleted;

        event StatusEventHandler Sorting;
        event StatusEventHandler SortCompleted;

        event AllocateEventHandler Allocating;
        event AllocateEventHandler AllocateCompleted;

        event StatusEventHandler ExtraProcessing;
        event StatusEventHandler ExtraProcessingCompleted;

        System.IO.Stream GetOutputStream();

        System.IO.Stream Report();

        event StatusEventHandler ReportCreating;
        event StatusEventHandler ReportCreated;

        void Abort();

        int RecordsAdded();

        event StatusEventHandler Reading;
        event SydaVan.UniversalSortEngine.ReadEventHandler ReadItem;
        event StatusEventHandler ReadCompleted;

        /// <summary>
        /// Returns IUSEable items. IUSESortMailmark and IUSESortDSAMailmark declare ReadAll again
        /// with other element types. C# methods cannot differ only by return type, so a class
        /// implementing both needs explicit interface implementation for at least one of them.
        /// </summary>
        IEnumerable<IUSEable> ReadAll();

        void Dispose();

        // Mailsort extensions
        string GenerateBagFile(string path, bool appendDefaultFilename);
        string GenerateCSVLineListing(string path, bool appendDefaultFilename);

        SortStatuses SortStatus { get; }


        string MailmarkFilename
        {
            get;
        }
        int UsedSeeds { get; }
    }

    /// <summary>
    /// Lists both IUSESortDSA and IUSESort, although IUSESortDSA already derives from IUSESort; the
    /// extra listing changes nothing.
    /// </summary>
    public interface IUSESortTheDeliveryGroup : IUSESortDSA, IUSESort
    {
        System.IO.Stream TheDeliveryGroupXML();

        string GenerateTheDeliveryGroupBagFile
            (string path, bool appendDefaultFilename);

        string[] TheDeliveryGroupReports
            (string path, bool appendDefaultFilename);
    }

    public interface IUSESortOnePost : IUSESortDSA, IUSESort
    {
        System.IO.Stream OnePostXML();

        string[] OnePostReports(string path);
    }

    public interface IUSESortOnePostMailmark : IUSESortDSAMailmark, IUSESortDSA, IUSESort
    {
        System.IO.Stream OnePostXML();

        string[] OnePostReports(string path);

        /// <summary>
        /// Overload of GenerateCSVLineListing that also takes DSA parameters and a manRes flag,
        /// which defaults to false.
        /// </summary>
        string GenerateCSVLineListing(string path, bool appendDefaultFilename, 
            USEDSAParams useDSAParams, bool manRes = false);
    }

    public interface IUSESortTheDeliveryGroupMailmark : IUSESortDSAMailmark, IUSESortDSA, IUSESort
    {
        System.IO.Stream TheDeliveryGroupXML();

        string GenerateTheDeliveryGroupBagFile
            (string path, bool appendDefaultFilename);

        string[] TheDeliveryGroupReports
            (string path, bool appendDefaultFilename);
    }

    public interface IUSESortUKMail : IUSESortDSA, IUSESort
    {
        void UKMailReport(string path, bool simple);

        System.IO.Stream UKMailXml();        

        string GenerateUKMailBagFile
            (string path, bool simple, bool appendDefaultFilename);
    }

    /// <summary>
    /// Also inherits IUSESortWhistl, so an implementation must satisfy that interface's members as
    /// well.
    /// </summary>
    public interface IUSESortCitipost : IUSESortWhistl, IUSESortDSA, IUSESort
    {
        System.IO.Stream CitipostXML();

        string GenerateCitiPostBagFile
            (string path, bool appendDefaultFilename);

        string[] CitipostReports(string path, bool appendDefaultFilename);

        string GenerateCitiPostBreakdownFile
            (string path, bool appendDefaultFilename);
    }

    public interface IUSESortMailmark : IUSESort
    {        
        void MailmarkReport(string path);
        IEnumerable<IUSEableMailmark> ReadAll();

        string GenerateGemmaFile
            (string path, bool appendDefaultFilename, bool appendDateTime = false);

        string[] GetGemmaFileNames();
    }

    public interface IUSESortCitipostMailmark : IUSESortDSAMailmark, IUSESortDSA, IUSESort
    {
        System.IO.Stream WhistlXML();
        System.IO.Stream CitipostXML();
        string[] CitipostReports(string path, bool appendDefaultFilename);
    }

    public interface IUSESortDSA : IUSESort
    {
        string GenerateCSVLineListing(string path
            , bool appendDefaultFilename);

        void OpenDSACodeStream(string dsaCodePath);
        System.IO.Stream DSAReport();
    }

    /// <summary>
    /// Redeclares OpenDSACodeStream and DSAReport with the same signatures as IUSESortDSA, so a
    /// single public method in the class satisfies both declarations.
    /// </summary>
    public interface IUSESortDSAMailmark : IUSESortDSA, IUSESort
    {
        void OpenDSACodeStream(string dsaCodePath);

        IEnumerable<IUSEableMailmarkDSA> ReadAll();

        void MailmarkReport(string path, bool splitSort = false
            , bool splitZonal = false, bool high = false);

        System.IO.Stream DSAReport();

        /// <summary>
        /// Returns an array of file names here, whereas IUSESortMailmark.GenerateGemmaFile returns
        /// a single string.
        /// </summary>
        string[] GenerateGemmaFile
            (string path, bool appendDefaultFilename
            , bool appendDateTime = false);

        string[] GetGemmaFileNames();
    }
}
