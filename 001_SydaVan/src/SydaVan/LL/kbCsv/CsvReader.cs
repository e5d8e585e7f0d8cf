using System;
using System.Collections.Generic;
using System.Text;
using Kent.Boogaart.HelperTrinity;
using SydaVan.LL.SimpleFileAnalysis;

namespace SydaVan.LL.kbCsv
{
    /// <summary>
    /// Read Comma-Separated Values (CSV) or similar formats of plain-text-delimited data.
    /// </summary>
    public partial class CsvReader : IDisposable
    {
        private static readonly ExceptionHelper _exceptionHelper = new ExceptionHelper(typeof(CsvReader));
        /// <summary>
        /// Static readonly, so these can be assigned only in a static initializer or static
        /// constructor.
        /// </summary>
        public static readonly Encoding defaultEncoding = Encoding.GetEncoding("ISO-8859-1");
        private readonly ITextfileParser _parser;
        private HeaderRecord _headerRecord;
        private HeaderRecord _headerRecordData;
        private long _recordNumber;
        private bool _disposed;
        public static readonly string DefaultTableName;
        
        /// <summary>
        /// Reads from the given reader, with the buffered parser when asked.
        /// </summary>
        public CsvReader(System.IO.TextReader reader, bool buffered = false)
        {
            _parser = buffered ? (ITextfileParser)new CsvRecordParserBuffered(reader) : new CsvRecordParser(reader);
        }

        public CsvReader(string path) : this(path, defaultEncoding)
        {
        }

        public CsvReader(string path, Encoding encoding) : this(new System.IO.StreamReader(path, encoding, true))
        {
        }

        public bool PreserveLeadingWhiteSpace { get => _parser.PreserveLeadingWhiteSpace; set => _parser.PreserveLeadingWhiteSpace = value; }
        public bool PreserveTrailingWhiteSpace { get => _parser.PreserveTrailingWhiteSpace; set => _parser.PreserveTrailingWhiteSpace = value; }
        public char ValueSeparator { get => _parser.ValueSeparator; set => _parser.ValueSeparator = value; }
        public char ValuesQualifier { get => _parser.ValuesQualifier; set => _parser.ValuesQualifier = value; }
        /// <summary>
        /// Only the plain parser can switch qualifiers off; the buffered one always honours them.
        /// </summary>
        public bool ValuesQualified
        {
            get => !(_parser is CsvRecordParser plain) || plain.ValuesQualified;
            set { if (_parser is CsvRecordParser plain) plain.ValuesQualified = value; }
        }
        public HeaderRecord HeaderRecord { get => _headerRecord; set => _headerRecord = value; }
        public HeaderRecord HeaderRecord_Data { get => _headerRecordData; set => _headerRecordData = value; }
        /// <summary>
        /// The number of data records read or skipped so far.
        /// </summary>
        public long RecordNumber { get => _recordNumber; }
        public bool HasMoreRecords { get => _parser.HasMoreRecords; }

        /// <summary>
        /// Reads the next record as the header record; null when there is none.
        /// </summary>
        public HeaderRecord ReadHeaderRecord()
        {
            string[] values = _parser.ParseHeaderRecord();
            _headerRecord = values == null ? null : new HeaderRecord(values);
            return _headerRecord;
        }

        /// <summary>
        /// Reads the next data record (tied to HeaderRecord); null when there are no more.
        /// </summary>
        public DataRecord ReadDataRecord()
        {
            string[] values = ReadDataRecordAsStrings();
            return values == null ? null : new DataRecord(_headerRecord, values);
        }

        public string[] ReadDataRecordAsStrings()
        {
            string[] values = _parser.ParseRecord(_headerRecord);
            if (values != null) _recordNumber++;
            return values;
        }

        public bool SkipRecord()
        {
            bool skipped = _parser.SkipRecord();
            if (skipped) _recordNumber++;
            return skipped;
        }

        public void Close()
        {
            _parser.Close();
        }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            Close();
        }


        /// <summary>
        /// Reads lazily, one record per iteration, while HasMoreRecords is true. The reader is
        /// shared, so a second enumeration continues from the current position instead of
        /// restarting.
        /// </summary>
        public IEnumerable<DataRecord> DataRecords
        {
            get
            {
                while (HasMoreRecords)
                {
                    yield return ReadDataRecord();
                }
            }
        }

        /// <summary>
        /// Same as DataRecords but yields raw string arrays. Both draw from one reader, so mixing
        /// them splits the records between them.
        /// </summary>
        public IEnumerable<string[]> DataRecordsAsStrings
        {
            get
            {
                while (HasMoreRecords)
                {
                    yield return ReadDataRecordAsStrings();
                }
            }
        }
    }
}
