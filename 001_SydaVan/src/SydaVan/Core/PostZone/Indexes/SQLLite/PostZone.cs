namespace SydaVan.Core.PostZone.Indexes.SQLLite
{
    using SydaVan.Core.Indexes;
    using SydaVan.Core.Indexes.Indexes.SQLLite;
    using System.Collections.Generic;

    public class PostZone : LookupBase<PostZoneItem>
    {
        private MemorySingleIndex<string, long> primaryIndex;
        private MemorySingleIndex<string, long> secondaryIndex;
        /// <summary>
        /// Static, so one dictionary is shared by every PostZone instance.
        /// </summary>
        internal static Dictionary<string, string> zoneNames;
    }
}
