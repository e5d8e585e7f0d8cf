/*
 * Declares protobuf-net message types: three internal record, request and response shapes built
 * from text and text-to-text map members, a PriceTree node that nests children under text or
 * number keys alongside an optional decimal and text value, and a mail sort item that carries one
 * address with its sort and bagging data. The types do not call one another; PriceTree refers only
 * to itself. Each serialised member carries a field number that fixes its identity on the wire, so
 * stored or transmitted data depends on those numbers, not on the member names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using SydaVan.Core.Sort;
using SydaVan.UniversalSortEngine;

/// <summary>
/// Message of eleven text members and two text-to-text maps, tagged 1 to 13; every setter is
/// private, so code outside this class cannot assign any of them.
/// </summary>
[ProtoBuf.ProtoContractAttribute()]
internal class SortRecord {
	
	private string recordId;
	
	private string recordName;
	
	private string recordCategory;
	
	private string recordRegion;
	
	private string recordStatus;
	
	private string recordCode;
	
	private string recordLabel;
	
	private string recordNote;
	
	private string recordSource;
	
	private string recordTarget;
	
	private string recordReference;
	
	private System.Collections.Generic.Dictionary<string, string> recordAttributes;
	
	private System.Collections.Generic.Dictionary<string, string> recordExtras;
	
	/// <summary>
	/// Tags 1 to 13 are the wire identities; renumbering or reusing one makes data written earlier
	/// land in the wrong member or be skipped as an unknown field.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(1)]
	internal string RecordId {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(2)]
	internal string RecordName {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(3)]
	internal string RecordCategory {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(4)]
	internal string RecordRegion {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(5)]
	internal string RecordStatus {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(6)]
	internal string RecordCode {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(7)]
	internal string RecordLabel {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(8)]
	internal string RecordNote {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(9)]
	internal string RecordSource {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(10)]
	internal string RecordTarget {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(11)]
	internal string RecordReference {
		get;
		private set;
	}
	
	/// <summary>
	/// A map is written as repeated key and value entries under its tag; a null map writes nothing
	/// for that tag.
	/// </summary>
	[ProtoBuf.ProtoMemberAttribute(12)]
	internal System.Collections.Generic.Dictionary<string, string> RecordAttributes {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(13)]
	internal System.Collections.Generic.Dictionary<string, string> RecordExtras {
		get;
		private set;
	}
	
	/// <summary>
	/// Carries no ProtoMember tag, so it is neither written nor read with the rest of the message.
	/// </summary>
	internal string RecordSummary {
		get;
	}
}

/// <summary>
/// Smaller sibling of SortRecord: eight text members and one map, tagged 1 to 9, again with private
/// setters.
/// </summary>
[ProtoBuf.ProtoContractAttribute()]
internal class SortRequest {
	
	private string requestId;
	
	private string requestName;
	
	private string requestCategory;
	
	private string requestRegion;
	
	private string requestStatus;
	
	private string requestCode;
	
	private string requestLabel;
	
	private string requestNote;
	
	private System.Collections.Generic.Dictionary<string, string> requestAttributes;
	
	[ProtoBuf.ProtoMemberAttribute(1)]
	internal string RequestId {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(2)]
	internal string RequestName {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(3)]
	internal string RequestCategory {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(4)]
	internal string RequestRegion {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(5)]
	internal string RequestStatus {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(6)]
	internal string RequestCode {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(7)]
	internal string RequestLabel {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(8)]
	internal string RequestNote {
		get;
		private set;
	}
	
	[ProtoBuf.ProtoMemberAttribute(9)]
	internal System.Collections.Generic.Dictionary<string, string> RequestAttributes {
		get;
		private set;
	}
	
	/// <summary>
	/// Untagged, so it takes no part in serialisation.
	/// </summary>
	internal string RequestSummary {
		get;
	}
}

/// <summary>
/// Four text members tagged 1 to 4, with private setters like the other two messages.
/// </summary>
[ProtoBuf.ProtoContractAttribute()]
internal class SortResponse {

	private string responseId;

	private string responseName;

	private string responseCategory;

	private string responseRegion;

	[ProtoBuf.ProtoMemberAttribute(1)]
	internal string ResponseId {
		get;
		private set;
	}

	[ProtoBuf.ProtoMemberAttribute(2)]
	internal string ResponseName {
		get;
		private set;
	}

	[ProtoBuf.ProtoMemberAttribute(3)]
	internal string ResponseCategory {
		get;
		private set;
	}

	[ProtoBuf.ProtoMemberAttribute(4)]
	internal string ResponseRegion {
		get;
		private set;
	}

	/// <summary>
	/// Untagged, so it takes no part in serialisation.
	/// </summary>
	internal string ResponseSummary {
		get;
	}
}

namespace SydaVan.UniversalSortEngine.Prices
{
    /// <summary>
    /// A node can hold text-keyed children, number-keyed children, a decimal value and a text value
    /// all at once; none of these rules out the others.
    /// </summary>
    /// <remarks>IgnoreListHandling: the tree is enumerable, but is serialised as a message of its
    /// four members, not as a list.</remarks>
    [ProtoBuf.ProtoContractAttribute(IgnoreListHandling = true)]
    public class PriceTree : IEnumerable<KeyValuePair<object, PriceTree>>
    {
        private Dictionary<string, PriceTree> sLeaves;

        private Dictionary<int, PriceTree> leaves;

        private System.Nullable<decimal> propertyDecimal;

        private string propertyString;

        /// <summary>
        /// Children under text keys; this stays null until the first assignment through the text
        /// indexer, unless a caller or deserialisation sets it directly.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1)]
        public Dictionary<string, PriceTree> SLeaves
        {
            get;
            set;
        }

        /// <summary>
        /// Children under number keys; like SLeaves, it is created lazily by the number indexer and
        /// can be replaced wholesale through this setter.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2)]
        public Dictionary<int, PriceTree> Leaves
        {
            get;
            set;
        }

        /// <summary>
        /// Optional decimal value; when non-null it adds one to Count, but enumeration never yields
        /// it.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3)]
        public decimal? PropertyDecimal
        {
            get;
            set;
        }

        /// <summary>
        /// Optional text value; counted and skipped by enumeration in the same way as
        /// PropertyDecimal.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(4)]
        public string PropertyString
        {
            get;
            set;
        }

        /// <summary>
        /// Reads return null both for a missing key and for a key stored with a null child, so a
        /// caller cannot tell the two apart. Keys match with the default string comparer, which is
        /// ordinal and case-sensitive: after tree["GB"] = child, tree["gb"] returns null.
        /// </summary>
        public PriceTree this[string key]
        {
            get
            {
                PriceTree leaf;
                // A null key returns null while SLeaves is still null, but once the dictionary
                // exists TryGetValue throws ArgumentNullException for it.
                return this.SLeaves != null && this.SLeaves.TryGetValue(key, out leaf) ? leaf : null;
            }
            set
            {
                // The dictionary is created on first write, so an empty tree allocates nothing.
                if (this.SLeaves == null)
                {
                    this.SLeaves = new Dictionary<string, PriceTree>();
                }
                // Writing an existing key replaces its child; a null key throws
                // ArgumentNullException, and a null value is stored and still counted by Count.
                this.SLeaves[key] = value;
            }
        }

        /// <summary>
        /// Mirrors the text indexer for number keys; any int, including zero and negatives, is a
        /// valid key, and reads return null for absent keys.
        /// </summary>
        public PriceTree this[int key]
        {
            get
            {
                PriceTree leaf;
                return this.Leaves != null && this.Leaves.TryGetValue(key, out leaf) ? leaf : null;
            }
            set
            {
                if (this.Leaves == null)
                {
                    this.Leaves = new Dictionary<int, PriceTree>();
                }
                this.Leaves[key] = value;
            }
        }

        /// <summary>
        /// Counts children of both kinds plus one for each value that is set, so it can be larger
        /// than the number of pairs enumeration yields. Example: two text children, one number
        /// child and a decimal value give 2 + 1 + 1 + 0 = 4, while enumeration yields 3 pairs.
        /// </summary>
        public int Count
        {
            get
            {
                return (this.SLeaves != null ? this.SLeaves.Count : 0)
                    + (this.Leaves != null ? this.Leaves.Count : 0)
                    + (this.PropertyDecimal != null ? 1 : 0)
                    + (this.PropertyString != null ? 1 : 0);
            }
        }

        /// <summary>
        /// Yields direct children only, every text-keyed child before any number-keyed one, each
        /// group in its dictionary's own order; the decimal and text values and deeper levels are
        /// not visited. The iterator reads the dictionaries only as it runs, so adding or removing
        /// a child of the group being iterated makes the next step throw InvalidOperationException.
        /// </summary>
        public IEnumerator<KeyValuePair<object, PriceTree>> GetEnumerator()
        {
            if (this.SLeaves != null)
            {
                foreach (KeyValuePair<string, PriceTree> leaf in this.SLeaves)
                {
                    // Keys are widened to object, so a caller tells the two kinds apart by type,
                    // for example pair.Key is string versus pair.Key is int.
                    yield return new KeyValuePair<object, PriceTree>(leaf.Key, leaf.Value);
                }
            }
            if (this.Leaves != null)
            {
                foreach (KeyValuePair<int, PriceTree> leaf in this.Leaves)
                {
                    yield return new KeyValuePair<object, PriceTree>(leaf.Key, leaf.Value);
                }
            }
        }

        /// <summary>
        /// Non-generic form that hands back the same iterator as the typed GetEnumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}

namespace SydaVan.UniversalSortEngine.MailSort
{
    /// <summary>
    /// Mutable record for one mail item with 34 serialised members tagged 1 to 34 in declaration
    /// order. Every property reads or writes its backing field directly with no checks, so nulls,
    /// empty strings and any numbers pass through unchanged.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute()]
    public class USEMailSortItem : SydaVan.UniversalSortEngine.IUSEable, SydaVan.Core.Sort.ISortable
    {
        private string[] addLines;

        private string dps;

        private string incode;

        private string originalMailSortCode;

        private string usedMailSortCode;

        private string outCode;

        private string sortkey;

        private string town;

        private string urn;

        private int bagNo;

        private string bagId;

        private string bagBreak;

        private string bagStart;

        private string sscBreak;

        private string regionKey;

        private string withdrawlFlag;

        private string druIndicator;

        private string zone;

        private bool islandItem;

        private bool sorted;

        private string zonalBreak;

        private string worldZone;

        private int weight;

        private double width;

        private string splitIndicator;

        private string depot;

        private bool seed;

        private bool zonalSeed;

        private string matchLevel;

        private bool bfpo;

        private bool overseas;

        private string country;

        private string flags;

        private string userDefined;

        /// <summary>
        /// Stores the caller's array itself, not a copy, so later changes to its elements show
        /// through this item; its length is also the address-line count HeaderRecord passes on, 0
        /// when the array is null, so three lines pass 3.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1)]
        public string[] AddLines
        {
            get
            {
                return this.addLines;
            }
            set
            {
                this.addLines = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(2)]
        public string DPS
        {
            get
            {
                return this.dps;
            }
            set
            {
                this.dps = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(3)]
        public string Incode
        {
            get
            {
                return this.incode;
            }
            set
            {
                this.incode = value;
            }
        }

        /// <summary>
        /// Kept apart from UsedMailSortCode; neither is derived from the other here, so both must
        /// be set by the caller.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(4)]
        public string OriginalMailSortCode
        {
            get
            {
                return this.originalMailSortCode;
            }
            set
            {
                this.originalMailSortCode = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(5)]
        public string UsedMailSortCode
        {
            get
            {
                return this.usedMailSortCode;
            }
            set
            {
                this.usedMailSortCode = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(6)]
        public string OutCode
        {
            get
            {
                return this.outCode;
            }
            set
            {
                this.outCode = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(7)]
        public string Sortkey
        {
            get
            {
                return this.sortkey;
            }
            set
            {
                this.sortkey = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(8)]
        public string Town
        {
            get
            {
                return this.town;
            }
            set
            {
                this.town = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(9)]
        public string URN
        {
            get
            {
                return this.urn;
            }
            set
            {
                this.urn = value;
            }
        }

        /// <summary>
        /// Value-type members such as this one read 0 or false on a new item until something
        /// assigns them.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(10)]
        public int BagNo
        {
            get
            {
                return this.bagNo;
            }
            set
            {
                this.bagNo = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(11)]
        public string BagId
        {
            get
            {
                return this.bagId;
            }
            set
            {
                this.bagId = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(12)]
        public string BagBreak
        {
            get
            {
                return this.bagBreak;
            }
            set
            {
                this.bagBreak = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(13)]
        public string BagStart
        {
            get
            {
                return this.bagStart;
            }
            set
            {
                this.bagStart = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(14)]
        public string SSCBreak
        {
            get
            {
                return this.sscBreak;
            }
            set
            {
                this.sscBreak = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(15)]
        public string RegionKey
        {
            get
            {
                return this.regionKey;
            }
            set
            {
                this.regionKey = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(16)]
        public string WithdrawlFlag
        {
            get
            {
                return this.withdrawlFlag;
            }
            set
            {
                this.withdrawlFlag = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(17)]
        public string DRUIndicator
        {
            get
            {
                return this.druIndicator;
            }
            set
            {
                this.druIndicator = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(18)]
        public string Zone
        {
            get
            {
                return this.zone;
            }
            set
            {
                this.zone = value;
            }
        }

        /// <summary>
        /// Each bool flag is independent; nothing in this class keeps IslandItem, BFPO, Overseas or
        /// Country consistent with one another.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(19)]
        public bool IslandItem
        {
            get
            {
                return this.islandItem;
            }
            set
            {
                this.islandItem = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(20)]
        public bool Sorted
        {
            get
            {
                return this.sorted;
            }
            set
            {
                this.sorted = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(21)]
        public string ZonalBreak
        {
            get
            {
                return this.zonalBreak;
            }
            set
            {
                this.zonalBreak = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(22)]
        public string WorldZone
        {
            get
            {
                return this.worldZone;
            }
            set
            {
                this.worldZone = value;
            }
        }

        /// <summary>
        /// A whole number only, whereas Width below is a double and can hold fractions.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(23)]
        public int Weight
        {
            get
            {
                return this.weight;
            }
            set
            {
                this.weight = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(24)]
        public double Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(25)]
        public string SplitIndicator
        {
            get
            {
                return this.splitIndicator;
            }
            set
            {
                this.splitIndicator = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(26)]
        public string Depot
        {
            get
            {
                return this.depot;
            }
            set
            {
                this.depot = value;
            }
        }

        /// <summary>
        /// Seed and ZonalSeed are separate flags; setting one does not change the other.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(27)]
        public bool Seed
        {
            get
            {
                return this.seed;
            }
            set
            {
                this.seed = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(28)]
        public bool ZonalSeed
        {
            get
            {
                return this.zonalSeed;
            }
            set
            {
                this.zonalSeed = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(29)]
        public string MatchLevel
        {
            get
            {
                return this.matchLevel;
            }
            set
            {
                this.matchLevel = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(30)]
        public bool BFPO
        {
            get
            {
                return this.bfpo;
            }
            set
            {
                this.bfpo = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(31)]
        public bool Overseas
        {
            get
            {
                return this.overseas;
            }
            set
            {
                this.overseas = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(32)]
        public string Country
        {
            get
            {
                return this.country;
            }
            set
            {
                this.country = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(33)]
        public string Flags
        {
            get
            {
                return this.flags;
            }
            set
            {
                this.flags = value;
            }
        }

        /// <summary>
        /// Highest tag in use is 34, so a new serialised member needs 35 or above to leave existing
        /// data readable.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(34)]
        public string UserDefined
        {
            get
            {
                return this.userDefined;
            }
            set
            {
                this.userDefined = value;
            }
        }

        /// <summary>
        /// CSV header record of the item: its serialised fields in field-number order
        /// </summary>
        public string HeaderRecord() => SydaVan.UniversalSortEngine.Streams.USEMailSortItemConverter.Header(this, ",", AddLines?.Length ?? 0);
    }
}
