/*
 * Holds one mail item for the DSA sort as a protobuf-net contract, so the item can be written to
 * and read back from a binary stream by its numbered fields. Fields 1 to 32 share names, types and
 * numbers with the Mailmark item. Fields 33 to 40 add the DsaBag, barcode and TheDeiveryGroup
 * values, then Flags and UserDefined. HeaderRecord passes the item, a comma and its address-line
 * count to the stream converter.
 */
using System;
using SydaVan.Core.Sort;

namespace SydaVan.UniversalSortEngine.MailSort
{
	/// <summary>
	/// The ProtoMember numbers are the wire keys. Renumbering or reusing one makes data serialised
	/// earlier read into the wrong property, so a new member needs an unused number.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class USEMailSortItemDSA: IUSEableDSA
	{
		/// <summary>
		/// HeaderRecord passes this array's length as the address-line count, counting a null array
		/// as zero lines, so the header depends on the item it is called on.
		/// </summary>
		[ProtoBuf.ProtoMember(1)] public string[] AddLines { get; set; }
		[ProtoBuf.ProtoMember(2)] public string DPS { get; set; }
		[ProtoBuf.ProtoMember(3)] public string Incode { get; set; }
		[ProtoBuf.ProtoMember(4)] public string OriginalMailSortCode { get; set; }
		[ProtoBuf.ProtoMember(5)] public string UsedMailSortCode { get; set; }
		[ProtoBuf.ProtoMember(6)] public string OutCode { get; set; }
		[ProtoBuf.ProtoMember(7)] public string Sortkey { get; set; }
		[ProtoBuf.ProtoMember(8)] public string Town { get; set; }
		[ProtoBuf.ProtoMember(9)] public string URN { get; set; }
		[ProtoBuf.ProtoMember(10)] public int BagNo { get; set; }
		[ProtoBuf.ProtoMember(11)] public string BagId { get; set; }
		[ProtoBuf.ProtoMember(12)] public string BagBreak { get; set; }
		[ProtoBuf.ProtoMember(13)] public string BagStart { get; set; }
		[ProtoBuf.ProtoMember(14)] public string SSCBreak { get; set; }
		[ProtoBuf.ProtoMember(15)] public string RegionKey { get; set; }
		[ProtoBuf.ProtoMember(16)] public string WithdrawlFlag { get; set; }
		[ProtoBuf.ProtoMember(17)] public string DRUIndicator { get; set; }
		[ProtoBuf.ProtoMember(18)] public string Zone { get; set; }
		[ProtoBuf.ProtoMember(19)] public bool IslandItem { get; set; }
		[ProtoBuf.ProtoMember(20)] public bool Sorted { get; set; }
		[ProtoBuf.ProtoMember(21)] public string ZonalBreak { get; set; }
		[ProtoBuf.ProtoMember(22)] public string WorldZone { get; set; }
		[ProtoBuf.ProtoMember(23)] public int Weight { get; set; }
		[ProtoBuf.ProtoMember(24)] public double Width { get; set; }
		[ProtoBuf.ProtoMember(25)] public string SplitIndicator { get; set; }
		[ProtoBuf.ProtoMember(26)] public string Depot { get; set; }
		[ProtoBuf.ProtoMember(27)] public bool Seed { get; set; }
		[ProtoBuf.ProtoMember(28)] public bool ZonalSeed { get; set; }
		[ProtoBuf.ProtoMember(29)] public string MatchLevel { get; set; }
		[ProtoBuf.ProtoMember(30)] public bool BFPO { get; set; }
		[ProtoBuf.ProtoMember(31)] public bool Overseas { get; set; }
		[ProtoBuf.ProtoMember(32)] public string Country { get; set; }
		/// <summary>
		/// From here the numbers part from the Mailmark item: number 33 is DsaBagId here but
		/// Barcode2D there, so a stream written by one type must not be read as the other.
		/// </summary>
		[ProtoBuf.ProtoMember(33)] public string DsaBagId { get; set; }
		[ProtoBuf.ProtoMember(34)] public string DsaBarcode { get; set; }
		[ProtoBuf.ProtoMember(35)] public string TheDeiveryGroupHub { get; set; }
		[ProtoBuf.ProtoMember(36)] public string TheDeiveryGroupRoute { get; set; }
		[ProtoBuf.ProtoMember(37)] public string TheDeiveryGroupHubBreak { get; set; }
		[ProtoBuf.ProtoMember(38)] public string TheDeiveryGroupRouteBreak { get; set; }
		[ProtoBuf.ProtoMember(39)] public string Flags { get; set; }
		[ProtoBuf.ProtoMember(40)] public string UserDefined { get; set; }

		/// <summary>
		/// CSV header record of the item: its serialised fields in field-number order
		/// </summary>
		public string HeaderRecord() => SydaVan.UniversalSortEngine.Streams.USEMailSortItemConverter.Header(this, ",", AddLines?.Length ?? 0);
	}
}
