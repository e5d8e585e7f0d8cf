using System;
using Kent.Boogaart.HelperTrinity;

namespace SydaVan.LL.kbCsv
{
    /// <summary>
    /// Represents a single data record from a CSV stream.
    /// </summary>
    [Serializable]
    public sealed class DataRecord : RecordBase
    {
        private static readonly ExceptionHelper _exceptionHelper = new ExceptionHelper(typeof(DataRecord));
        private HeaderRecord _headerRecord;

        /// <summary>
        /// Gets or sets the header record associated with this data record
        /// </summary>
        public HeaderRecord HeaderRecord { get => _headerRecord; set => _headerRecord = value; }

        public DataRecord(HeaderRecord headerRecord, string[] values) : base(values)
        {
            _headerRecord = headerRecord;
        }
        /// <summary>
        /// Gets the value of the given column for this record.
        /// </summary>
        /// <param name="column">The column to read.</param>
        /// <returns>The value associated with the given column.</returns>
        public string this[string column]
        {
            // Resolves the name to an index through HeaderRecord, then reads by index.
            // HeaderRecord must be set, and the name must be one of its columns.
            get { return this[HeaderRecord[column]]; }
        }
    }
}
