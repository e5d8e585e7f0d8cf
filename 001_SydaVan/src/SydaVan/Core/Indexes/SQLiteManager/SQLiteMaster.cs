/*
 * Groups one database's tables, views and indexes, keeping views in the same SQLiteTables
 * collection type as tables, with a link back to the owning SQLiteDatabase.
 */
using System;
using System.Data.SQLite;

namespace SydaVan.Core.Indexes.SQLiteManager
    {
    public partial class SQLiteMaster : IDisposable
        {
        private SQLiteTables tables;
        private SQLiteTables views;
        private SQLiteIndexes indexes;

        #region TableObject
        /// <summary>
        /// Dispose leaves this alone because SQLiteDatabase.Dispose already disposes this master,
        /// and with no guard against re-entry, disposing the database from here would call back
        /// into this method without end.
        /// </summary>
        private SQLiteDatabase database;
        #endregion
        public SQLiteTables SQLiteTables { get; }
        public SQLiteTables SQLiteViews { get; }
        public SQLiteIndexes SQLiteIndexes { get; }
        public SQLiteDatabase DB { get; }

        /// <summary>Releases the tables, views and indexes; the database is left to its owner.</summary>
        public void Dispose()
        {
            tables?.Dispose();
            views?.Dispose();
            indexes?.Dispose();
        }
        }
    }
