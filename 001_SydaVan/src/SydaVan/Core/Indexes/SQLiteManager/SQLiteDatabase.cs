/*
 * Holds a SQLite connection alongside a SQLiteMaster that groups the database's tables, views and
 * indexes. Views use the same SQLiteTables type as tables.
 */
using System;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace SydaVan.Core.Indexes.SQLiteManager
    {
    public partial class SQLiteDatabase : IDisposable
        {
        private string dbFullName;
        private bool encrypted;
        private SQLiteMaster master;
        private SQLiteConnection connection;
        public bool Encrypted { get; }

        public string DBName { get; }

        public string DBFullName { get; }
        public SQLiteConnection SQLiteConnection { get; }
        public SQLiteTables SQLiteTables { get; }
        public SQLiteTables SQLiteViews { get; }
        public SQLiteIndexes SQLiteIndexes { get; }

        public void Dispose()
        {
            // The master goes first, so its tables, views and indexes are released while the
            // connection they came from is still open.
            master?.Dispose();
            connection?.Dispose();
        }
        }
    }
