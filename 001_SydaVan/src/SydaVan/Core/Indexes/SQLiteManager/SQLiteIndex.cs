/*
 * Plain record describing one SQLite index: its name, its table name, its SQL text and a
 * SQLiteMaster reference.
 */
using System.Data.SQLite;
using SydaVan.Core.Indexes;
using SydaVan.Core.Indexes.Compression;
namespace SydaVan.Core.Indexes.SQLiteManager
{
    public class SQLiteIndex
    {
        public string Name;
        public string TableName;
        public string SQL;
        public SQLiteMaster Master;
    }
}
