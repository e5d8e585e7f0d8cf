/*
 * Runs a SimpleFileAnalyser on one input file and copies its findings into a SomeStruct tagged
 * with this wrapper's ID. Analyse forwards status events from the analyser, passing back a cancel
 * request, then raises FinishedProcSort with the first data record and FinishedProc. Start runs
 * the same work on a background thread.
 */
using System;
using SydaVan.LL.kbCsv;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.Core.PAF;
using System.Windows.Forms;

namespace SydaVan.LL.SimpleFileAnalysis
{
    public class SimpleFileAnalyserWrapper
    {


        /// <summary>
        /// Copied into the result's ID so listeners can tell which analysis finished.
        /// </summary>
        private Guid _guid;
        private string _inputFile;
        private string _errMessage;
        private bool _checkForUnicode;
        /// <summary>
        /// FinishedProcSort and FinishedProc store their handlers in these two fields.
        /// </summary>
        FinishedHandlerSort _finished;
        FinishedHandler _finished2;

        public SimpleFileAnalyserWrapper(string inputFile)
        {
            _inputFile = inputFile;
        }

        public Guid ID { get => _guid; set => _guid = value; }
        public bool CheckForUnicode { set => _checkForUnicode = value; }
        public string ErrorMessage { get => _errMessage; }
        public event FinishedHandlerSort FinishedProcSort { add => _finished += value; remove => _finished -= value; }
       public event FinishedHandler FinishedProc { add => _finished2 += value; remove => _finished2 -= value; }
        /// <summary>
        /// Passed on from the analyser while it runs.
        /// </summary>
        public event SortMessages.AnalysisStatusChangedEventHandler StatusChanged;

        /// <summary>
        /// Analyses the input file, then raises FinishedProcSort (with the first data record as
        /// the data header) and FinishedProc with the result.
        /// </summary>
        public void Analyse()
        {
            var analyser = new SimpleFileAnalyser();
            analyser.CheckForUnicode = _checkForUnicode;
            // With this wrapper as sender, a cancel set by a listener flows back through the ref
            // argument and stops the analyser.
            analyser.StatusChanged += (object sender, SortMessages.CYSALINStatusChangedEventArgs e, ref bool cancelled) =>
                StatusChanged?.Invoke(this, e, ref cancelled);
            // A struct, so each handler below gets its own copy and changes it makes do not come
            // back.
            var s = new SomeStruct { ID = _guid };
            s.AnalysisResult = analyser.Analyse(_inputFile);
            // Empty for AnalysedOK, otherwise the result's name, such as IOError.
            _errMessage = s.AnalysisResult == FileAnalysisResult.AnalysedOK ? "" : s.AnalysisResult.ToString();
            s.ErrorMessage = _errMessage;
            s.Records = analyser.TotalRecords;
            s.MaxLengths = analyser.MaximumFieldLenghts;
            s.Format = analyser.FileFormat;
            s.CsvFieldSeperator = analyser.FieldSeperator;
            s.CsvQualified = analyser.Qualified;
            s.CsvQualifier = analyser.Qualifier;
            s.RecordLength = analyser.RecordLength;
            // Null for fixed-format files, whose analysis makes no header.
            s.Fields = analyser.HeaderRecord;
            s.EncodingGuessed = analyser.Encoding;
            s.EncodingConfidence = analyser.EncodingConfidence;
            // FinishedProcSort runs before FinishedProc.
            _finished?.Invoke(s, analyser.HeaderRecordData);
            _finished2?.Invoke(s);
        }

        /// <summary>
        /// Runs Analyse on a background thread; the events are raised on that thread.
        /// </summary>
        public void Start()
        {
            // A background thread does not keep the process alive when it ends.
            new System.Threading.Thread(Analyse) { IsBackground = true }.Start();
        }

        public delegate void FinishedHandlerSort(SomeStruct s, HeaderRecord dataHeader);
        public delegate void FinishedHandler(SomeStruct s);
    }
}
