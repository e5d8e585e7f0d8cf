/*
 * Name-keyed dictionary of SQLiteTable objects, enumerable as bare tables, whose Dispose disposes
 * every table before emptying itself.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;

namespace SydaVan.Core.Indexes.SQLiteManager
{
    public partial class SQLiteTables : Dictionary<string, SQLiteTable>, IEnumerable<SQLiteTable>, IDisposable
    {
        const int BlockSize = 5000;
        protected SQLiteMaster m_master;

        IEnumerator<SQLiteTable> IEnumerable<SQLiteTable>.GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        public void Dispose()
        {
            // Tables are disposed before Clear, because clearing first would drop the only
            // references held here.
            foreach (SQLiteTable table in Values)
                table.Dispose();
            Clear();
        }
    }
}
