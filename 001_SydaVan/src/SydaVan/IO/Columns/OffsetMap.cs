/*
 * Pairs an offset with a length, both plain settable ints with no range checks.
 */
namespace SydaVan.IO.Columns
{
    public class OffsetMap
    {
        private int _offset;
        private int _len;

        public int Offset { get => this._offset; set => this._offset = value; }
        public int Len { get => this._len; set => this._len = value; }
    }
}
