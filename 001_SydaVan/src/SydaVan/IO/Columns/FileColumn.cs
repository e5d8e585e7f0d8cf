/*
 * Describes one file column: its names as column, source, client and output, its data type,
 * length, ordinal and byte offset. The public properties hold their own values, apart from the
 * private fields.
 */
using System;

namespace SydaVan.IO.Columns
{
    public class FileColumn
    {

        private string _fieldName;
        private Type _value;
        private int _ordinal;
        private int _len;
        private int _offset;

        private string _setInsert;
        private string _updateInsert;
        private string _dataSource;



        public string ColumnName { get; set; }
        public string SourceName { get; set; }
        public Type DataType { get; set; }
        public string ClientName { get; set; }
        public int Len { get; set; }
        public int Ordinal { get; set; }
        public int Offset { get; set; }
        public string OutputName { get; set; }




    }
}
