using System;
using System.Collections.Generic;
using SydaVan.LL.Swift.Options.Inputs;

namespace SydaVan.LL.kbCsv
{
    /// <summary>
    /// Represents a CSV header record.
    /// </summary>
    [Serializable]
    public sealed class HeaderRecord : RecordBase
    {
        /// <summary>
        /// Each column name maps to exactly one index, so header names must be unique.
        /// </summary>
        private readonly IDictionary<string, int> _columnToIndexMap;
        private IList<int> _lengths;

        private List<MapList> _maplists = null;

        public HeaderRecord(IList<string> columns) : this(columns, new List<int>())
        {
        }

        /// <summary>
        /// The first of two columns of the same name keeps the name.
        /// </summary>
        public HeaderRecord(IList<string> columns, IList<int> lengths) : base(columns)
        {
            _columnToIndexMap = new Dictionary<string, int>();
            for (int i = 0; i < columns.Count; i++)
            {
                if (!_columnToIndexMap.ContainsKey(columns[i])) _columnToIndexMap.Add(columns[i], i);
            }
            _lengths = lengths;
        }

        /// <summary>
        /// Gets the lengths of the fields
        /// </summary>
        public IList<int> Lengths { get => _lengths; } 
        /// <summary>
        /// Gets the index value of the given column.
        /// </summary>
        /// <param name="column">The column name.</param>
        /// <returns>The index of the column.</returns>
        public int this[string column]
        {
            // A name that is not in the map fails in the dictionary lookup; the indexer does not
            // return a sentinel value.
            get { return _columnToIndexMap[column]; }
        }
    }
}
