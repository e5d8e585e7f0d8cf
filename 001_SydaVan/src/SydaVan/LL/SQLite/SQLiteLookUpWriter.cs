/*
 * Declares the state a SQLite lookup writer keeps: a connection, a transaction, command text with
 * its parameter list and command object, a field list, a finished flag, and table, file and master
 * names. Only the lookup table name can be reached from outside, through LookUpTableName.
 */
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.SQLite;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SydaVan.LL.SQLite
{
    public class SQLiteLookUpWriter
    {
        private string mLookUpTableName;

        private bool mFinishedImporting;

        private List<string> mList;

        private SQLiteConnection mConnection;

        private List<SQLiteParameter> mParameters;
        private string mCommand;
        private SQLiteTransaction mTransaction;
        private SQLiteCommand mSqLiteCommand;
        
        private string mTableName;
        private bool mIsPaf;
        private string mFilePath;
        private string mMaster;
        /// <summary>
        /// Plain get and set over mLookUpTableName with no checks, so null or empty text is stored
        /// as given.
        /// </summary>
        public string LookUpTableName { get => mLookUpTableName; set => mLookUpTableName = value;  }

    }
}
