/*
 * Holds an ODBC analysis job: its ID, the unicode check flag, the source definition, and a
 * FinishedProc event taking the same SomeStruct the file analysis uses.
 */
using System;
using SydaVan.LL.kbCsv;
using SydaVan.LL.FileAnalyserObjects;

namespace SydaVan.LL.SimpleODBCAnalysis
{
    public class SimpleOdbcAnalyserWrapper
    {
        private bool _checkForUnicode;
        private Guid _guid;
        ODBCDefinition _source;



        FinishedHandler _finished;


        public bool CheckForUnicode { set => _checkForUnicode = value; }
        public Guid ID { get => _guid; set => _guid = value; }
        public event FinishedHandler FinishedProc;
        public delegate void FinishedHandler(SimpleFileAnalysis.SomeStruct s);
    }
}
