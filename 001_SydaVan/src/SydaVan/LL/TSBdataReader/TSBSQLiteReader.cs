/*
 * Holds state for reading rows with a SQLiteDataReader over a SQLiteConnection: an ODBCDefinition,
 * a header record and a settable Current starting at 0. The write-only CheckForUnicode only stores
 * its flag.
 */
using SydaVan.LL.FileAnalyserObjects;
using System.Data.SQLite;
using SydaVan.LL.kbCsv;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace SydaVan.LL.TSBdataReader
{
    public class TSBSQLiteReader
    {
        ODBCDefinition _db;
        SQLiteDataReader _reader;
        HeaderRecord _headerRecord;
        SQLiteConnection myConnection;
        long _current = 0;
        bool _checkForUnicode = false;

        public bool CheckForUnicode
        {
            set
            {
                _checkForUnicode = value;
            }
        }

        public long Current
        {
            get { return _current; }
            set { _current = value; }
        }
    }
}
