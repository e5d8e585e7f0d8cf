/*
 * A start offset, end offset and limit, expandable in a PropertyGrid because the class is its own
 * ExpandableObjectConverter; all three default to 0, and nothing here checks their order or sign.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.AddressFields
{
    [Serializable]
    [TypeConverter(typeof(FieldSelection))]
    public class FieldSelection : ExpandableObjectConverter
    {
        private int _startOffset;
        private int _endOffset;
        private int _limit;

        public int StartOffset { get => _startOffset; set => _startOffset = value; }
        public int EndOffset { get => _endOffset; set => _endOffset = value; }
        public int Limit { get => _limit; set => _limit = value; }
    }
}
