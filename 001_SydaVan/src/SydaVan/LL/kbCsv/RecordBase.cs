using System;
using System.Diagnostics.CodeAnalysis;

namespace SydaVan.LL.kbCsv
{
    /// <summary>
    /// Base class for all record types.
    /// </summary>
    [Serializable]
    public abstract class RecordBase
    {
        /// <summary>
        /// The DataValue value separator that is used when exposing, for example, a DataRecord as a string.
        /// </summary>
        public const char ValueSeparator = '\u2022';

        private System.Collections.Generic.IList<string> _values;

        protected RecordBase(System.Collections.Generic.IList<string> values)
        {
            _values = values;
        }

        /// <summary>
        /// Gets the values defined in the record.
        /// </summary>
        public string this[int index]
        {
            // The index must be from 0 to Values.Count - 1. The setter replaces the value in
            // place.
            get { return _values[index]; }
            set { _values[index] = value; }
        }
        public System.Collections.Generic.IList<string> Values { get => _values; }

        /// <summary>
        /// The values joined by ValueSeparator.
        /// </summary>
        public override string ToString()
        {
            return string.Join(ValueSeparator.ToString(), _values);
        }
    }
}
