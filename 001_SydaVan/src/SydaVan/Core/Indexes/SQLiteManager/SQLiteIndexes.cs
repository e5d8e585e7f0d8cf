/*
 * Name-keyed dictionary of SQLiteIndex entries that can also be enumerated as bare SQLiteIndex
 * values, and that disposes by clearing.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;

namespace SydaVan.Core.Indexes.SQLiteManager
{
    public partial class SQLiteIndexes : Dictionary<string, SQLiteIndex>, IEnumerable<SQLiteIndex>, IDisposable
    {
        protected SQLiteMaster m_master;

        /// <summary>
        /// Used only when the object is viewed as IEnumerable&lt;SQLiteIndex&gt;; a direct foreach
        /// uses Dictionary's own enumerator and yields key/value pairs.
        /// </summary>
        IEnumerator<SQLiteIndex> IEnumerable<SQLiteIndex>.GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
