/*
 * Holds one mail item for the Mailmark sort as a protobuf-net contract, whose numbered fields are
 * the keys used when it is written to or read from a binary stream. Fields 1 to 32 match the DSA
 * item in name, type and number. Fields 33 to 39 carry the barcode, MailmarkURN and customer
 * reference values, then Flags and UserDefined. HeaderRecord gives the stream converter the item,
 * a comma and its address-line count.
 */
using System;
using SydaVan.Core.Sort;

namespace SydaVan.UniversalSortEngine.MailSort
{
	/// <summary>
	/// Keep each ProtoMember number unchanged once data has been written, since a changed number
	/// reads older data into the wrong property.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class USEMailSortItemMailmark: IUSEableMailmark
	{
		/// <summary>
		/// The length of this array reaches HeaderRecord as the address-line count, with a null
		/// array counted as zero.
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
		/// Numbers 33 to 39 differ from the DSA item, which has 40 members and puts Flags at 39
		/// rather than 38, so streams of the two types cannot be swapped.
		/// </summary>
		[ProtoBuf.ProtoMember(33)] public string Barcode2D { get; set; }
		[ProtoBuf.ProtoMember(34)] public string Barcode4S { get; set; }
		[ProtoBuf.ProtoMember(35)] public string Barcode4SEncoded { get; set; }
		[ProtoBuf.ProtoMember(36)] public string MailmarkURN { get; set; }
		[ProtoBuf.ProtoMember(37)] public string CustomerRef { get; set; }
		[ProtoBuf.ProtoMember(38)] public string Flags { get; set; }
		[ProtoBuf.ProtoMember(39)] public string UserDefined { get; set; }

		/// <summary>
		/// CSV header record of the item: its serialised fields in field-number order
		/// </summary>
		public string HeaderRecord() => SydaVan.UniversalSortEngine.Streams.USEMailSortItemConverter.Header(this, ",", AddLines?.Length ?? 0);
	}
}
