/*
 * Abstract SQLite lookup base whose Dispose releases its data reader.
 */
using System;
using System.Data.SQLite;

namespace SydaVan.Core.Indexes.Indexes.SQLLite
{
    public abstract partial class LookupBaseItem : IDisposable
    {
        private SQLiteDataReader reader;

        public void Dispose()
        {
            reader?.Dispose();
            // Clearing the field makes a second Dispose call do nothing.
            reader = null;
        }
    }
}
