/*
 * Item contracts passed through the sort engine, built on ISortable. The base interface carries an
 * item's identity, bag placement, address lines and postcode parts, sort codes, break markers,
 * zone and routing flags, and its weight and width. The DSA variant adds a barcode, a bag ID and
 * hub and route fields with their breaks. The two barcode-bearing interfaces declare the same five
 * members over different bases and are not related, so an item of one cannot be used as the other.
 * A class implementing both serves the shared members with one set of properties.
 */
using System;

using SydaVan.Core.Sort;

namespace SydaVan.UniversalSortEngine
{
	public interface IUSEable : ISortable 
    {
        #region Public Methods

        /// <summary>
        /// Answers a single string, unlike the header-record lookups used elsewhere in the program.
        /// </summary>
        string HeaderRecord();

		#endregion

		#region Properties

        string URN { get; set; }
        int BagNo { get; set; }
        string BagId { get; set; }
        string[] AddLines { get; set; }
        string Town { get; set; }
        string OutCode { get; set; }
        string Incode { get; set; }
        string OriginalMailSortCode { get; set; }
        string UsedMailSortCode { get; set; }
        string DPS { get; set; }
        string BagBreak { get; set; }
        string BagStart { get; set; }
        string SSCBreak { get; set; }
        string RegionKey { get; set; }
        string WithdrawlFlag { get; set; }
        string DRUIndicator { get; set; }
        string Zone { get; set; }
        string UserDefined { get; set; }
        string Sortkey { get; set; }
        bool IslandItem { get; set; }
        string ZonalBreak { get; set; }
		bool Sorted { get; set; }
		string WorldZone { get; set; }
		int Weight { get; set; }
		double Width { get; set; }
		string SplitIndicator { get; set; }
		string Depot { get; set; }
		bool Seed { get; set; }
		bool ZonalSeed { get; set; }
		string MatchLevel { get; set; }
		bool BFPO { get; set; }
		bool Overseas { get; set; }
		string Flags { get; set; }
		string Country { get; set; }

		#endregion
	}

	public interface IUSEableDSA : IUSEable {
		string DsaBarcode { get; set; }
		string DsaBagId { get; set; }
		string TheDeiveryGroupHub { get; set; }
		string TheDeiveryGroupRoute { get; set; }
		string TheDeiveryGroupHubBreak { get; set; }
		string TheDeiveryGroupRouteBreak { get; set; }
	}

	public interface IUSEableMailmark : IUSEable
	{
		string Barcode2D { get; set; }
		string Barcode4S { get; set; }
		string Barcode4SEncoded { get; set; }
		string MailmarkURN { get; set; }
		string CustomerRef { get; set; }
	}

	public interface IUSEableMailmarkDSA : IUSEableDSA
	{
		string Barcode2D { get; set; }
		string Barcode4S { get; set; }
		string Barcode4SEncoded { get; set; }
		string MailmarkURN { get; set; }
		string CustomerRef { get; set; }
	}
}
