/*
 * Declares the state a SQLite writer keeps. It has two command texts, each with its own parameter
 * list and command object, one write connection and transaction, and a second connection with a
 * select command and data reader. It also holds database, table, hash, file, sequence and
 * pass/fail field names. From outside, callers set only the ImportedRecord and FinishedImporting
 * members, the database and table names, and the field list.
 */
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.SQLite;
using System.Collections.Generic;
using System.Data.SQLite;


namespace SydaVan.LL.SQLite
{
    public class SQLiteWriter
    {

        private ImportedRecord mImportedRecord;
        private FinishedImporting mFinishedImporting;

        private string mDatabaseName;
        private string mTableName;
        private string mCurrentHash;
        private string mLookUpTableName;
        private string mFilePath;
        private string mMasterTablePath;
        private string mSequenceField;
        private string mPassFailField;

        private List<string> mList;

        private SQLiteConnection mConnection;

        private List<SQLiteParameter> mParameters;

        private List<SQLiteParameter> mIndices;

        private string mCommand;
        private string mIndexCommand;
        private SQLiteTransaction mTransaction;
        private SQLiteCommand mSqLiteCommand;
        private SQLiteCommand mSqLiteIndexCommand;

        private SQLiteConnection mSqLiteConnection;
        private SQLiteCommand mSqLiteSelectCommand;
        private SQLiteDataReader mSqLiteReader;

        public ImportedRecord ImportedRecord { get => mImportedRecord; set => mImportedRecord = value; }
        public FinishedImporting FinishedImporting { get => mFinishedImporting; set => mFinishedImporting = value; }
        public string DatabaseName { get => mDatabaseName; set => mDatabaseName = value; }
        public string TableName { get => mTableName; set => mTableName = value; }
        /// <summary>
        /// Fields hands out the writer's own list instance, so a caller who adds to or clears the
        /// returned list changes what the writer holds.
        /// </summary>
        public List<string> Fields { get => mList; set => mList = value; }

    }
}
