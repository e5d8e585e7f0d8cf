using System;
using System.Data.SQLite;

namespace SydaVan.Core.Indexes.SQLiteManager
    {
    public partial class SQLiteColumn : IDisposable
        {
        private string name;
        private string typeName;
        /// <summary>
        /// notNull is held as an int, while the NotNull property is exposed as a string.
        /// </summary>
        private int notNull;
        public string Name { get; }

        public string TypeName { get; }

        public string NotNull { get; }

        /// <summary>A column holds only its description, so there is nothing to release.</summary>
        public void Dispose()
        {
        }
        }
    }
