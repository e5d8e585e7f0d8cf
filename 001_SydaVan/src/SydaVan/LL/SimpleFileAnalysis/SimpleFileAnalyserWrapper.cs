using System;
using SydaVan.LL.kbCsv;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.Core.PAF;
using System.Windows.Forms;

namespace SydaVan.LL.SimpleFileAnalysis
{
    public class SimpleFileAnalyserWrapper
    {


        private Guid _guid;
        private string _inputFile;
        private string _errMessage;
        private bool _checkForUnicode;
        FinishedHandlerSort _finished;
        FinishedHandler _finished2;

        public Guid ID { get => _guid; set => _guid = value; }
        public bool CheckForUnicode { set => _checkForUnicode = value; }
        public event FinishedHandlerSort FinishedProcSort;
       public event FinishedHandler FinishedProc;

        /// <summary>
        /// FinishedProcSort also passes the data header record; FinishedProc passes only the
        /// SomeStruct result.
        /// </summary>
        public delegate void FinishedHandlerSort(SomeStruct s, HeaderRecord dataHeader);
        public delegate void FinishedHandler(SomeStruct s);
    }
}
