using SydaVan.Core.Sort;
using System;
using System.Linq;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Defitions of the UniveralSortEngine Input/Output Item Class
    /// </summary>
    public interface IUSEable : ISortable
    {
        #region Methods
        /// <summary>
        /// Default method to create a delimited file head record for the current language
        /// </summary>
        /// <returns>A delmited (today CSV) file header reocord</returns>
        string HeaderRecord();
        #endregion

        #region Properties

        /// <summary>
        /// Used to number the pieces in calculate sortation field format also jobs where each pieced need a unique identifier
        /// </summary>
        string URN { get; set; }

        /// <summary>
        /// The Bag numbere the peice is allocated to
        /// </summary>
        int BagNo { get; set; }

        /// <summary>
        /// The bag id the peice is allocated to
        /// </summary>
        string BagId { get; set; }

        /// <summary>
        /// Any additional address lines assocaited with the item
        /// </summary>
        string[] AddLines { get; set; }

        /// <summary>
        /// The town associated with the address
        /// </summary>
        string Town { get; set; }

        /// <summary>
        /// The Outcode associated with the postcode
        /// </summary>
        string OutCode { get; set; }

        /// <summary>
        /// The incode associated with the postcode
        /// </summary>
        string Incode { get; set; }

        /// <summary>
        /// The MailSortCode value from the input data
        /// </summary>
        string OriginalMailSortCode { get; set; }

        /// <summary>
        /// The MailSortCode used for the Item during sortation
        /// </summary>
        string UsedMailSortCode { get; set; }

        /// <summary>
        /// Delivery Point Suffix of the postcode
        /// </summary>
        string DPS { get; set; }

        /// <summary>
        /// The BagBreak information (if any) asscociated with the item
        /// </summary>
        string BagBreak { get; set; }

        /// <summary>
        /// The Bag Break information is lastitem
        /// </summary>
        string BagStart { get; set; }

        /// <summary>
        /// The SortBagChange information if any
        /// </summary>
        string SSCBreak { get; set; }

        /// <summary>
        /// Whether the Item is in the [R]egion, [A], [U], [O] Keys
        /// </summary>
        string RegionKey { get; set; }

        /// <summary>
        /// Whether the item is to be withdrawn (ie is likely to be returned)
        /// </summary>
        string WithdrawlFlag { get; set; }

        /// <summary>
        /// Whether the Item should be included to meet the DRU Requirement
        /// </summary>
        string DRUIndicator { get; set; }

        /// <summary>
        /// The Zone - Direct/Residue Indicator associated with the item
        /// </summary>
        string Zone { get; set; }

        /// <summary>
        /// Not used. Compatibility Item
        /// </summary>
        string UserDefined { get; set; }

        /// <summary>
        /// Key used to do the sorting of the items
        /// </summary>
        string Sortkey { get; set; }

        /// <summary>
        /// Whether the item is a Island Item
        /// </summary>
        bool IslandItem { get; set; }

        /// <summary>
        /// The zonal break information (if any) associated with the item
        /// </summary>
        string ZonalBreak { get; set; }

        /// <summary>
        /// Whether the sort has been processed or not
        /// </summary>
        bool Sorted { get; set; }

        /// <summary>
        /// What world zone the item is included
        /// </summary>
        string WorldZone { get; set; }

        /// <summary>
        /// The weight of the item as specified
        /// </summary>
        int Weight { get; set; }

        /// <summary>
        /// The width of the item as specified
        /// </summary>
        double Width { get; set; }

        /// <summary>
        /// Mailsort (SPLIT_INDICATOR Field) information
        /// </summary>
        string SplitIndicator { get; set; } //eg 3/positive? 1=apm, 2=(recalc)svtp, 7=(recalc)savtp, B=(recalc)nopt, N=(recalc)nopt

        /// <summary>
        /// The Depot responsible for the item
        /// </summary>
        string Depot { get; set; }

        /// <summary>
        /// True if the item is a Mailsort Seed
        /// </summary>
        bool Seed { get; set; }

        /// <summary>
        /// True if the item is a Mailsort Zonal Seed
        /// </summary>
        bool ZonalSeed { get; set; }

        /// <summary>
        /// The postcode level of the address matched
        /// </summary>
        string MatchLevel { get; set; }

        /// <summary>
        /// Whether the item is to/from a British Forces Post Office
        /// </summary>
        bool BFPO { get; set; }

        /// <summary>
        /// Whwther the item has been idnetified as havving an Overseas Country Code
        /// </summary>
        bool Overseas { get; set; }

        /// <summary>
        /// Used by Export Layout
        /// </summary>
        string Flags { get; set; }

        /// <summary>
        /// The Country associated with the item
        /// </summary>
        string Country { get; set; }
        #endregion




    }
    #region UniversalSortEngine Item Interfaces

    /// <summary>
    /// UniversalSortEngine DSA Output Item Interface
    /// </summary>
    public interface IUSEableDSA : IUSEable
    {

        #region Properties

        /// <summary>
        /// Not Used. Jobs where each piece needs a unique code
        /// </summary>
        string DsaBarcode { get; set; }

        /// <summary>
        /// The Bagid specificlaly used for the DRS Route of the item
        /// </summary>
        string DsaBagId { get; set; }

        /// <summary>
        /// Teh value used to idetify the hubs when sorting items
        /// </summary>
        string TheDeiveryGroupHub { get; set; }

        /// <summary>
        /// The value used to idetify the routes when sorting items
        /// </summary>
        string TheDeiveryGroupRoute { get; set; }

        /// <summary>
        /// The value used to record hub breaks when sorting items
        /// </summary>
        string TheDeiveryGroupHubBreak { get; set; }

        /// <summary>
        /// The value used to record route breaks when sorting items
        /// </summary>
        string TheDeiveryGroupRouteBreak { get; set; }          

        #endregion

    }

    /// <summary>
    /// UniversalSortEngine Mailmark Output Item Interface
    /// </summary>
    public interface IUSEableMailmark: IUSEable
    {
        #region Properties

        /// <summary>
        /// The generatied barcode2D for each item
        /// </summary>
        string Barcode2D { get; set; }

        /// <summary>
        /// The Barcode4S for each item - This is pre-encoded
        /// </summary>
        string Barcode4S { get; set; }

        /// <summary>
        /// The Barcode4S for each item - no longer used for the encoded value
        /// </summary>
        string Barcode4SEncoded { get; set; }

        /// <summary>
        /// The calculated UKMail URN value for each individual item
        /// </summary>
        string MailmarkURN { get; set; }

        /// <summary>
        /// A user value for customer reference - used with Customer Problem Solvers (eg partial address issues)
        /// </summary>
        string CustomerRef { get; set; }

        #endregion

    }

    /// <summary>
    /// UniversalSortEngine DSA/Mailmark Output Item Interface
    /// </summary>
    public interface IUSEableMailmarkDSA : IUSEableDSA, IUSEable
    {

        #region Properties

        /// <summary>
        /// The generatied barcode2D for each item
        /// </summary>
        string Barcode2D { get; set; }

        /// <summary>
        /// The Barcode4S for each item - This is pre-encoded
        /// </summary>
        string Barcode4S { get; set; }

        /// <summary>
        /// The Barcode4S for each item - no longer used for the encoded value
        /// </summary>
        string Barcode4SEncoded { get; set; }

        /// <summary>
        /// The calculated UKMail URN value for each individual item
        /// </summary>
        string MailmarkURN { get; set; }

        /// <summary>
        /// A user value for customer reference - used with Customer Problem Solvers (eg partial address issues)
        /// </summary>
        string CustomerRef { get; set; }

        #endregion

    }
    #endregion
}
