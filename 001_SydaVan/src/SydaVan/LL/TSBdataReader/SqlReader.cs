/*
 * Holds state for reading rows with a SqlDataReader over a SqlConnection: an ODBCDefinition, a
 * header record and a settable Current starting at 0, plus a write-only CheckForUnicode flag.
 */
using System.Data.SqlClient;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.kbCsv;

namespace SydaVan.LL.TSBdataReader
{
    public class SqlReader
    {
        ODBCDefinition _db;
        SqlDataReader _reader;
        HeaderRecord _headerRecord;
        SqlConnection myConnection;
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
