/*
 * Value record holding a name, an edition and a long count.
 */
using System.Data.SQLite;

namespace SydaVan.Core.Indexes.SQLLite
{
    public struct InfoRecord
    {
        public string Name;
        public string Edition;
        public long Count;
    }
}
