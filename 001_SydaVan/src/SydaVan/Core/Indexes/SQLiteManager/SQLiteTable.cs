/*
 * Describes one SQLite table: its name, defining SQL, columns, row and page counts, primary-key
 * flag, and count and select SQL text, plus a data adapter. The owning master is held but not
 * released here. Dispose releases the adapter field, the DataAdapter property's value and the
 * columns.
 */
using System;
using System.Data.SQLite;

namespace SydaVan.Core.Indexes.SQLiteManager
    {
    public partial class SQLiteTable : IDisposable
        {
        /// <summary>
        /// Page size in rows, 500,000,000, shared by every table as a constant.
        /// </summary>
        private const int rowsPerPage = 500000000;
        #region StructureStuff

        internal SQLiteMaster master;
        private SQLiteDataAdapter dataAdapter;
        #endregion

        #region Counters

        internal SQLiteColumns columns;
        private long rowCount;
        #endregion

        private long pageCount;

        #region properties

        internal string tableName;

        private string tblName;

        private string sql;
        internal bool hasPrimaryKey;
        public string COUNTSQL;

        public string SELECTSQL;

        public bool PKPresent { get; }

        public long Count { get; }

        public long Pages { get; }

        public SQLiteColumns Columns { get; }
        #endregion
        public string Name { get; set; }

        public string Tbl_name { get; }

        public string SQL { get; }

        public SQLiteMaster Master { get; }

        public SQLiteDataAdapter DataAdapter { get; set; }

        public void Dispose()
        {
            dataAdapter?.Dispose();
            // DataAdapter is an auto-property with its own hidden backing field, separate from
            // dataAdapter, so each one is disposed in turn.
            DataAdapter?.Dispose();
            columns?.Dispose();
        }
        }
    }
