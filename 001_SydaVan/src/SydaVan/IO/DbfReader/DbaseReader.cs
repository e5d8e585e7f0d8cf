/*
 * Exposes a dBase file's header, field definitions and record count through read-only properties.
 */
using System.IO;
using SydaVan.IO.Columns;

namespace SydaVan.IO.DbfReader
{
    public class DbaseReader
    {
        private string _filename;
        private DbfHeader _header;
        private DbfField[] _fields = null;
        private BinaryReader _br = null;
        private int _recordCount;

        public DbfHeader Header { get => this._header; }
        public DbfField[] Fields { get => this._fields; }
        public int RecordCount { get => this._recordCount; }
    }
}
