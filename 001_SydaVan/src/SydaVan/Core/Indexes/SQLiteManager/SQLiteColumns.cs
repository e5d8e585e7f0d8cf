using System;
using System.Collections.Generic;

namespace SydaVan.Core.Indexes.SQLiteManager
{
    /// <summary>
    /// The columns of a SQLiteTable by name; enumerable as key/value pairs and as SQLiteColumn items.
    /// </summary>
    public class SQLiteColumns : Dictionary<string, SQLiteColumn>, IEnumerable<SQLiteColumn>, IDisposable
    {
        IEnumerator<SQLiteColumn> IEnumerable<SQLiteColumn>.GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        public void Dispose()
        {
            foreach (SQLiteColumn column in Values)
                column.Dispose();
            Clear();
        }
    }
}
