/*
 * Holds an ODBC source's analysis settings and results: record total, per-field maximum lengths
 * and names, format, unicode options, examples and record numbers, and a StatusChanged event.
 * RecordLength is worked out from the lengths each time it is read.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using SydaVan.LL.kbCsv;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.SortMessages;
namespace SydaVan.LL.SimpleODBCAnalysis
{
    public class SimpleOdbcAnalyser
    {

        long _totalRecords;
        IList<int> _maximumLenArray;
        IList<string> _nameArray;

        KBFileFormat _fileFormat;
        ODBCDefinition _odbcSource;
        bool _checkForUnicode;
        /// <summary>
        /// Rejects are off unless set.
        /// </summary>
        bool _rejectUnicode = false;
        /// <summary>
        /// No list is created here, so UnicodeRecNums is null until one is assigned.
        /// </summary>
        List<int> _umRecNums;
        List<string> _unicodeExamples;
        string _rejectFilename = "";
        public event AnalysisStatusChangedEventHandler StatusChanged;

        public List<string> UnicodeExamples { get => this._unicodeExamples; }
        public string UnicodeRejectsFilename { set => _rejectFilename = value; }
        public bool RejectUnicode { set => _rejectUnicode = value; }
        public bool CheckForUnicode { set => _checkForUnicode = value; }
        public long TotalRecords { get => this._totalRecords; set => this._totalRecords = value; }
        public IList<int> MaximumFieldLengths { get => this._maximumLenArray; set => this._maximumLenArray = value; }
        public IList<string> FieldNames { get => this._nameArray; set => this._nameArray = value; }
        public KBFileFormat FileFormat { get => this._fileFormat; set => this._fileFormat = value; }
        /// <summary>
        /// The sum of the field lengths, as in the file analyser. Reading it before
        /// MaximumFieldLengths is set throws NullReferenceException.
        /// </summary>
        public int RecordLength { get => System.Linq.Enumerable.Sum(this._maximumLenArray); }
        public List<int> UnicodeRecNums { get => this._umRecNums; }
    }
}
