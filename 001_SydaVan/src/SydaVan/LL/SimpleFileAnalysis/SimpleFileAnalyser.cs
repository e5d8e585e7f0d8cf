using System.Collections.Generic;
using System.IO;
using System.Text;
using SydaVan.LL.kbCsv;
using SydaVan.LL.SortMessages;
using System.Collections;
using System.Windows.Forms;
using System.Data.Odbc;

namespace SydaVan.LL.SimpleFileAnalysis
{
    public class SimpleFileAnalyser
    {


            System.IO.TextReader _reader;

            bool _checkForUnicode;
            /// <summary>
            /// Unicode rejection starts switched off.
            /// </summary>
            bool _rejectUnicode = false;
            List<int> _umRecNums = new List<int>();
            string _rejectFilename = "";
            List<string> _unicodeExamples;
            System.Text.Encoding _encoding;
            List<int> _rejectRecNums;
            /// <summary>
            /// Caps the Unicode scan at 1000 records and 1000 kept examples, so the cost on a large
            /// file stays bounded.
            /// </summary>
            const int _maxUnicodeRecordChecks = 1000;
            const int _maxUnicodeExamples = 1000;

            /// <summary>
            /// Sample sizes: 500 records for deciding whether the file is delimited, and 1000 for
            /// choosing the delimiter.
            /// </summary>
            public int RecordsToDetermineDelimited { get; } = 500;

            public int RecordsToDetermineDelimiter { get; } = 1000;
            /// <summary>
            /// Candidates include the control characters with codes 14, 30 and 31 as well as
            /// printable separators.
            /// </summary>
            public List<char> _possibleDelimiters = new List<char>(new char[]
                                          { ',', '\t', '|', ';', ':', '~', '|', (char)14, (char)30, (char)31, '^' });

            /// <summary>
            /// Defaults to NonDelimited and stays so unless it is set.
            /// </summary>
            private KBFileFormat _fileFormat = KBFileFormat.NonDelimited;

            private long _totalRecords;

            IList<int> _maximumLenArray;
            int _maxRecordLen;

            char _csvfieldSeperator;
            char _csvQualifier;
            bool _isQualified;

            HeaderRecord _headerRecord = null;
            HeaderRecord _headerRecordData = null;

            public event AnalysisStatusChangedEventHandler StatusChanged;


            /// <summary>
            /// Set-only switches, so their values cannot be read back through these properties.
            /// </summary>
            public bool CheckForUnicode { set => _checkForUnicode = value; }
            public List<int> UnicodeRecNums { get => _umRecNums; }
            public string UnicodeRejectsFilename { set => _rejectFilename = value; }
            public List<string> UnicodeExamples { get => this._unicodeExamples; }
            public bool RejectUnicode { set => _rejectUnicode = value; }
            public KBFileFormat FileFormat { get => this._fileFormat; set => this._fileFormat = value; }
            public long TotalRecords { get => this._totalRecords; set => this._totalRecords = value; }
            public IList<int> MaximumFieldLenghts { get => this._maximumLenArray; set => this._maximumLenArray = value; }
            public char FieldSeperator { get => this._csvfieldSeperator; set => this._csvfieldSeperator = value; }
            public bool Qualified { get => this._isQualified; set => this._isQualified = value; }
            public char Qualifier { get => this._csvQualifier; set => this._csvQualifier = value; }
            public int RecordLength { get => this._maxRecordLen; set => this._maxRecordLen = value; }
            public HeaderRecord HeaderRecord { get => this._headerRecord; set => this._headerRecord = value; }
            public HeaderRecord HeaderRecordData { get => this._headerRecordData; set => this._headerRecordData = value; }
        }
}
