/*
 * Declares data holders for sort bookkeeping that have no methods or constructors. SortCounters2
 * gathers per-category item and bag totals, per-key count dictionaries, paging, retry and index
 * counters, and lookup tables. BagItem, BagGroup and SectorTotals describe a bag's contents, a
 * keyed group of counts and a sector's totals by category. SortCounters2 reaches the other three
 * through its bagItems, bagGroups, sectorTotalsByKey and zoneSectorTotals fields and its
 * BagItemList and BagGroupList properties. Nothing in these types ties one counter to another, so
 * code that updates a total must keep related values in step itself.
 */
using System.Collections.Generic;

/// <summary>
/// Fields have no initializers, so integers start at 0 and reference fields start at null until
/// assigned.
/// </summary>
internal class SortCounters2
{



    public System.Collections.Generic.Dictionary<string, int> postcodeCounts;

    public System.Collections.Generic.Dictionary<string, int> zoneCounts;

    public int ukBagCount;

    public int internationalBagCount;

    public int bfpoBagCount;

    public int rejectBagCount;

    public int fullDpsCount;

    public int defaultDpsCount;

    public int sectionCount;

    public int itemsPerBag;

    public int lastBagItems;

    public int totalUk;

    public int totalInternational;

    public int totalBfpo;

    public int totalRejects;

    public int totalItems;

    public int currentBag;

    public int thisBagItems;

    /// <summary>
    /// readonly stops this dictionary reference from being replaced after construction, but its
    /// entries can still change.
    /// </summary>
    public readonly System.Collections.Generic.Dictionary<string, int> sectorsByPostcode;

    public readonly System.Collections.Generic.Dictionary<string, int> sectorsByZone;

    public readonly System.Collections.Generic.Dictionary<string, int> sectorsByBag;

    public readonly System.Collections.Generic.Dictionary<string, int> dpsCounts;

    /// <summary>
    /// Maps a key to a SectorTotals that holds separate per-category totals.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, SectorTotals> sectorTotalsByKey;

    public System.Collections.Generic.Dictionary<string, int> sortedCounts;

    public System.Collections.Generic.Dictionary<string, int> zoneTotals;

    public System.Collections.Generic.Dictionary<string, SectorTotals> zoneSectorTotals;

    public int bagsFull;

    public int bagsDefault;

    public int bagsRejected;

    public int sectorItems;

    public int sectorBags;

    public int directBagCount;

    public int zonalBagCount;

    public int reportLines;

    public int pageNumber;

    public System.Collections.Generic.List<BagItem> bagItems;

    private readonly System.Collections.Generic.Dictionary<string, string> codeLookup;

    public System.Collections.Generic.Dictionary<string, int> pendingCounts;

    public int pendingTotal;

    public int retryCount;

    public System.Collections.Generic.Dictionary<string, int> weightCounts;

    public System.Collections.Generic.Dictionary<string, int> weightTotals;

    public System.Collections.Generic.List<string> pendingKeys;

    /// <summary>
    /// Two-level counts: an outer key selects a dictionary of counts by inner key.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, int>> nestedCounts;

    public int minBagSize;

    public int maxBagSize;

    public int sortPasses;

    public int sortIndex;

    /// <summary>
    /// The inner SortedDictionary enumerates its keys in sorted order, unlike the plain Dictionary
    /// maps here.
    /// </summary>
    public readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.SortedDictionary<string, int>> sortedNestedCounts;

    public System.Collections.Generic.Dictionary<int, int> indexMap;

    public System.Collections.Generic.List<BagGroup> bagGroups;

    public int groupCount;

    public int groupIndex;

    public int checkpoint;

    public int retries;

    public readonly System.Collections.Generic.Dictionary<string, int> ukSectorCounts;

    public readonly System.Collections.Generic.Dictionary<string, int> internationalCounts;

    public readonly System.Collections.Generic.Dictionary<string, int> bfpoCounts;

    public readonly System.Collections.Generic.Dictionary<string, int> rejectCounts;

    public readonly System.Collections.Generic.Dictionary<string, int> fullCounts;

    public System.Collections.Generic.List<string> sectorKeys;

    public int sectorIndex;

    public int sectorTotal;

    /// <summary>
    /// Each key maps to a list of integer positions, so one key can hold several.
    /// </summary>
    public readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>> positionsByKey;

    private System.Collections.Generic.List<int> positions;

    protected readonly System.Collections.Generic.Dictionary<string, int> defaultCounts;

    private readonly System.Collections.Generic.Dictionary<string, int> manualCounts;

    private readonly System.Collections.Generic.Dictionary<string, int> overflowCounts;


    #region overrideableOptions

    /// <summary>
    /// These get-only auto-properties can only be assigned in a constructor or initializer, unlike
    /// BagItemList and BagGroupList, which have setters.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, int> PostcodeLookup { get; }

    public System.Collections.Generic.Dictionary<string, int> ZoneLookup { get; }

    internal System.Collections.Generic.Dictionary<string, int> SectorLookup { get; }

    internal System.Collections.Generic.Dictionary<string, int> BagTypeLookup { get; }

    internal System.Collections.Generic.Dictionary<string, int> FlagLookup { get; }

    internal System.Collections.Generic.Dictionary<string, int> DpsLookup { get; }

    internal System.Collections.Generic.Dictionary<string, int> WeightLookup { get; }

    internal int ItemTotal { get; }

    internal System.Collections.Generic.Dictionary<string, string> LabelLookup { get; }

    internal System.Collections.Generic.List<BagItem> BagItemList { get; set; }

    internal System.Collections.Generic.List<BagGroup> BagGroupList { get; set; }





    #endregion


}

#region classes




/// <summary>
/// Describes one entry in a bag: a label, code, count, weight and flag.
/// </summary>
internal class BagItem
{
    internal string ItemLabel { get; set; }

    internal int ItemCount { get; set; }

    internal string ItemCode { get; set; }

    internal int ItemWeight { get; set; }

    internal bool ItemFlagged { get; set; }
}
/// <summary>
/// groupTotal is a field beside the properties, so it is set directly rather than through an
/// accessor.
/// </summary>
internal class BagGroup
{
    internal int groupTotal;

    internal int GroupIndex { get; set; }

    internal string GroupKey { get; set; }

    /// <summary>
    /// Counts by key for this group.
    /// </summary>
    internal System.Collections.Generic.Dictionary<string, int> GroupLookup { get; set; }
}






#region DSA Options

/// <summary>
/// Holds one integer total per category for a sector, each starting at 0.
/// </summary>
internal class SectorTotals
{
    internal int UkTotal { get; set; }

    internal int InternationalTotal { get; set; }

    internal int BfpoTotal { get; set; }

    internal int RejectTotal { get; set; }

    internal int FullTotal { get; set; }
}

#endregion



#endregion classes
