/*
 * Holds one mail item as it passes through the universal sort engine, carrying address lines,
 * postcode parts, mail sort codes, bag and break markers, barcodes and delivery group data as
 * plain settable properties. It implements the sortable and DSA item interfaces, and protobuf-net
 * serialises it member by member under tags 1 to 45. HeaderRecord hands the item, a comma
 * separator and the number of address lines to USEMailSortItemConverter.Header, using 0 when
 * AddLines is null.
 */
using System;
using SydaVan.Core.Sort;

namespace SydaVan.UniversalSortEngine.MailSort
{
    [ProtoBuf.ProtoContract]
    public class USEMailSortItemMailmarkDSA : IUSEableMailmarkDSA, IUSEableDSA, IUSEable, ISortable
    {
        /// <summary>
        /// protobuf-net writes AddLines as repeated string values; an empty array writes nothing
        /// and deserialises as null, so HeaderRecord falls back to a count of 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public string[] AddLines { get; set; }

        [ProtoBuf.ProtoMember(2)]
        public string DPS { get; set; }

        [ProtoBuf.ProtoMember(3)]
        public string Incode { get; set; }

        [ProtoBuf.ProtoMember(4)]
        public string OriginalMailSortCode { get; set; }

        [ProtoBuf.ProtoMember(5)]
        public string UsedMailSortCode { get; set; }

        [ProtoBuf.ProtoMember(6)]
        public string OutCode { get; set; }

        [ProtoBuf.ProtoMember(7)]
        public string Sortkey { get; set; }

        [ProtoBuf.ProtoMember(8)]
        public string Town { get; set; }

        [ProtoBuf.ProtoMember(9)]
        public string URN { get; set; }

        /// <summary>
        /// After a round trip, zero and false look the same as unset: a BagNo of 0 or an IslandItem
        /// of false reads back identically either way.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        public int BagNo { get; set; }

        [ProtoBuf.ProtoMember(11)]
        public string BagId { get; set; }

        [ProtoBuf.ProtoMember(12)]
        public string BagBreak { get; set; }

        [ProtoBuf.ProtoMember(13)]
        public string BagStart { get; set; }

        [ProtoBuf.ProtoMember(14)]
        public string SSCBreak { get; set; }

        [ProtoBuf.ProtoMember(15)]
        public string RegionKey { get; set; }

        [ProtoBuf.ProtoMember(16)]
        public string WithdrawlFlag { get; set; }

        [ProtoBuf.ProtoMember(17)]
        public string DRUIndicator { get; set; }

        [ProtoBuf.ProtoMember(18)]
        public string Zone { get; set; }

        [ProtoBuf.ProtoMember(19)]
        public bool IslandItem { get; set; }

        [ProtoBuf.ProtoMember(20)]
        public bool Sorted { get; set; }

        [ProtoBuf.ProtoMember(21)]
        public string ZonalBreak { get; set; }

        [ProtoBuf.ProtoMember(22)]
        public string WorldZone { get; set; }

        [ProtoBuf.ProtoMember(23)]
        public int Weight { get; set; }

        /// <summary>
        /// Width is a double on the wire, so fractional widths survive serialisation, while Weight
        /// holds only whole numbers.
        /// </summary>
        [ProtoBuf.ProtoMember(24)]
        public double Width { get; set; }

        [ProtoBuf.ProtoMember(25)]
        public string SplitIndicator { get; set; }

        [ProtoBuf.ProtoMember(26)]
        public string Depot { get; set; }

        [ProtoBuf.ProtoMember(27)]
        public bool Seed { get; set; }

        [ProtoBuf.ProtoMember(28)]
        public bool ZonalSeed { get; set; }

        [ProtoBuf.ProtoMember(29)]
        public string MatchLevel { get; set; }

        [ProtoBuf.ProtoMember(30)]
        public bool BFPO { get; set; }

        [ProtoBuf.ProtoMember(31)]
        public bool Overseas { get; set; }

        [ProtoBuf.ProtoMember(32)]
        public string Country { get; set; }

        [ProtoBuf.ProtoMember(33)]
        public string Barcode2D { get; set; }

        [ProtoBuf.ProtoMember(34)]
        public string Barcode4S { get; set; }

        [ProtoBuf.ProtoMember(35)]
        public string Barcode4SEncoded { get; set; }

        [ProtoBuf.ProtoMember(36)]
        public string MailmarkURN { get; set; }

        [ProtoBuf.ProtoMember(37)]
        public string CustomerRef { get; set; }

        [ProtoBuf.ProtoMember(38)]
        public string DsaBagId { get; set; }

        [ProtoBuf.ProtoMember(39)]
        public string DsaBarcode { get; set; }

        /// <summary>
        /// The serialised data matches these delivery group members by tag number, not by name, so
        /// renaming them keeps existing protobuf data readable while renumbering does not.
        /// </summary>
        [ProtoBuf.ProtoMember(40)]
        public string TheDeiveryGroupHub { get; set; }

        [ProtoBuf.ProtoMember(41)]
        public string TheDeiveryGroupRoute { get; set; }

        [ProtoBuf.ProtoMember(42)]
        public string TheDeiveryGroupHubBreak { get; set; }

        [ProtoBuf.ProtoMember(43)]
        public string TheDeiveryGroupRouteBreak { get; set; }

        [ProtoBuf.ProtoMember(44)]
        public string Flags { get; set; }

        /// <summary>
        /// UserDefined has the highest tag, 45, so a new member needs an unused number above it for
        /// old data to keep its meaning.
        /// </summary>
        [ProtoBuf.ProtoMember(45)]
        public string UserDefined { get; set; }

        /// <summary>
        /// CSV header record of the item: its serialised fields in field-number order
        /// </summary>
        public string HeaderRecord() => SydaVan.UniversalSortEngine.Streams.USEMailSortItemConverter.Header(this, ",", AddLines?.Length ?? 0);
    }
}
