/*
 * Holds state for reading rows with a MySqlDataReader over a MySqlConnection, namely an
 * ODBCDefinition, a header record and a Current value that starts at 0 and callers may read or
 * set. CheckForUnicode is write-only and only stores its flag.
 */
using MySql.Data.MySqlClient;
using System.Data.SQLite;
using System.Data.SqlClient;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.kbCsv;
using SydaVan.LL.TextFileReader;


namespace SydaVan.LL.TSBdataReader
{
    /// <summary>
    /// No constructor is declared, so every reference field starts null.
    /// </summary>
    public class CYSALINMySqlReader
    {
        ODBCDefinition _db;
        MySqlDataReader _reader;
        HeaderRecord _headerRecord;
        MySqlConnection myConnection;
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
