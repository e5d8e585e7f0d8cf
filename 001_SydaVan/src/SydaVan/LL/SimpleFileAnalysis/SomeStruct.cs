/*
 * Carries one analysis result: the ID, record count, per-field maximum lengths, format, separator,
 * qualifier flag and character, record length, header, result code, message, guessed encoding and
 * its confidence. As a struct it is copied on each pass or assignment, while the list, header and
 * encoding it refers to are shared by reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SydaVan.LL.kbCsv;

namespace SydaVan.LL.SimpleFileAnalysis
{
    public struct SomeStruct
    {
        private Guid _id;
        private long _records;
        private IList<int> _maxLengths;
        private KBFileFormat _format;
        private char _csvFieldSeperator;
        private bool _csvQualified;
        private char _csvQualifier;
        private int _recordLength;
        private HeaderRecord _fields;
        private FileAnalysisResult _analysisResult;
        private string _errorMessage;
        private Encoding _encodingGuessed;
        private float _encodingConfidence;

        public Guid ID { get => _id; set => _id = value; }
        /// <summary>
        /// For a delimited file the header record is not included.
        /// </summary>
        public long Records { get => _records; set => _records = value; }
        /// <summary>
        /// The same list object the analyser built, not a copy.
        /// </summary>
        public IList<int> MaxLengths { get => _maxLengths; set => _maxLengths = value; }
        public KBFileFormat Format { get => _format; set => _format = value; }
        public char CsvFieldSeperator { get => _csvFieldSeperator; set => _csvFieldSeperator = value; }
        public bool CsvQualified { get => _csvQualified; set => _csvQualified = value; }
        public char CsvQualifier { get => _csvQualifier; set => _csvQualifier = value; }
        /// <summary>
        /// The sum of field lengths for delimited files, or the longest line for fixed ones.
        /// </summary>
        public int RecordLength { get => _recordLength; set => _recordLength = value; }
        public HeaderRecord Fields { get => _fields; set => _fields = value; }
        public FileAnalysisResult AnalysisResult { get => _analysisResult; set => _analysisResult = value; }
        /// <summary>
        /// Empty when the result is AnalysedOK.
        /// </summary>
        public string ErrorMessage { get => _errorMessage; set => _errorMessage = value; }
        public Encoding EncodingGuessed { get => _encodingGuessed; set => _encodingGuessed = value; }
        public float EncodingConfidence { get => _encodingConfidence; set => _encodingConfidence = value; }
    }
}
