/*
 * Holds settings that map a data table field, by index and name, onto a simple table field with an
 * offset, a length, an optional length token and a truncation offset and length.
 * SimpleDataTableMapCollection keeps such maps in a typed CollectionBase and checks text for
 * printable ASCII.
 */
using SydaVan.LL.Swift;
using SydaVan.LL.Utilities;
using System.Collections;
using System.Collections.Generic;

namespace SydaVan.LL.Utilities
{
    public class SimpleDataTableMap
    {
        int _dataTableFieldIndex;
        string _dataTableFieldName;
        int _simpleTableFieldIndex;
        int _simpleTableFieldOffset;
        int _simpleTableFieldLength;
        /// <summary>
        /// Default char is '\0' and UseToken defaults to false.
        /// </summary>
        char _simpleTableFieldLengthToken;
        bool _useToken;
        int _truncationOffset;
        int _truncationLength;

        public int DataTableFieldIndex { get => _dataTableFieldIndex; set => _dataTableFieldIndex = value; }
        public string DataTableFieldName { get => _dataTableFieldName; set => _dataTableFieldName = value; }
        public int SimpleTableFieldIndex { get => _simpleTableFieldIndex; set => _simpleTableFieldIndex = value; }
        public int SimpleTableFieldOffset { get => _simpleTableFieldOffset; set => _simpleTableFieldOffset = value; }
        public int SimpleTableFieldLength { get => _simpleTableFieldLength; set => _simpleTableFieldLength = value; }
        public char SimpleTableFieldLengthToken { get => _simpleTableFieldLengthToken; set => _simpleTableFieldLengthToken = value; }
        public bool UseToken { get => _useToken; set => _useToken = value; }
        public int TruncationOffset { get => _truncationOffset; set => _truncationOffset = value; }
        public int TruncationLength { get => _truncationLength; set => _truncationLength = value; }
    }
    
    public class SimpleDataTableMapCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Goes through CollectionBase's untyped List, so an index outside 0 to Count - 1 throws
        /// and a stored null is rejected by CollectionBase's validation.
        /// </summary>
        public SimpleDataTableMap this[int index]
        {
            set { List[index] = value; }
            get { return (SimpleDataTableMap)List[index]; }
        }

        /// <summary>
        /// True when every character of the text is printable ASCII (space to '~'), the characters
        /// a 2D barcode's extra field may hold.
        /// </summary>
        public bool CharacterIsLegal(string text)
        {
            // Stops at the first character outside space to '~': "AB~" passes, while a tab or an
            // accented letter fails; an empty string passes and a null one throws.
            foreach (char c in text)
            {
                if (c < ' ' || c > '~') return false;
            }
            return true;
        }
    }
}
