/*
 * Holds one reader of each kind (SqlReader, CysalinXmlReader, TSBSQLiteReader, CYSALINMySqlReader)
 * beside an ODBCDefinition and header record. CheckForUnicode only stores a flag, and
 * UnicodeExamples returns its list, null until assigned.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using SydaVan.LL.kbCsv;
using SydaVan.LL.FileAnalyserObjects;

namespace SydaVan.LL.TSBdataReader
{
    public class ODBCreader
    {
        ODBCDefinition _db;
        SqlReader _sqlReader;
        CysalinXmlReader _xmlReader;
        HeaderRecord _hdrRec;
        TSBSQLiteReader _sqLiteReader;
        CYSALINMySqlReader _mySqlReader;
        bool checkForUnicode = false;
        List<string> _unicodeExamples;

        public bool CheckForUnicode
        {
            set { checkForUnicode = value; }
        }

        public List<string> UnicodeExamples
        {
            get { return _unicodeExamples; }
        }
    }
}
