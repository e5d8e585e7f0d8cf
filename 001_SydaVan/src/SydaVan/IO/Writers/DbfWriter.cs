/*
 * A FileWriter for dBase output; it holds the header, field definitions, a BinaryWriter, a record
 * count and a line builder.
 */
using System.Text;
using System.IO;
using SydaVan.IO.Columns;


namespace SydaVan.IO.Writers
{
    public class DbfWriter : FileWriter
    {
        private DbfHeader _header;
        private DbfField[] _fields = null;

        /// <summary>
        /// Static and not constant, so one value is shared by all writers and is 0 until set.
        /// </summary>
        public static int MAX_FIELD_LENGTH;

        private BinaryWriter _bw;
        private int _recordCount;
        private StringBuilder _outputLine;

        public DbfField[] FieldDefinitions { get => _fields; set => _fields = value; }
    }
}
