using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics.CodeAnalysis;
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
        public static readonly Encoding defaultEncoding;
        private readonly ITextfileParser _parser;
        private HeaderRecord _headerRecord;
        private HeaderRecord _headerRecordData;
        private long _recordNumber;
        private bool _disposed;
        public static readonly string DefaultTableName;
        
        public bool PreserveLeadingWhiteSpace { get; set; }
        public bool PreserveTrailingWhiteSpace { get; set; }
        public char ValueSeparator { get; set; }
        public char ValuesQualifier { get; set; }
        public bool ValuesQualified { get; set; }
        public HeaderRecord HeaderRecord { get; set; }
        public HeaderRecord HeaderRecord_Data { get; set; }
        public long RecordNumber { get; }
        public bool HasMoreRecords { get; }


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
