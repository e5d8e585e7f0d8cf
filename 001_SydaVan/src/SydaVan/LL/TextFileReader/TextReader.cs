using System.Data.Odbc;
using System.IO;
using SydaVan.LL.kbCsv;
using kbCentral;
using kBCmp;
using System.Xml.Serialization;
using kbForms;
using SydaVan.LL.Utilities;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.FileAnalyserObjects;

namespace SydaVan.LL.TextFileReader
{
    /// <summary>
    /// Holds the parsing state for a delimited text input. Maps starts as null and
    /// HeaderRecordDefined as false.
    /// </summary>
    public class TextReader
    {
        CsvReader _reader;
        string _path;
        MapList _maps = null;
        bool _hdrRecordDefined = false;
        bool _checked = false;
        FileDefinitionInput _txtIp;
        HeaderRecord _hdRec;
        KBFileFormat _kbFormat;
        char _seperator;
        bool _unicodeChecked = false;

        public SydaVan.LL.Swift.Options.Inputs.MapList Maps
        {
            get { return _maps; }
            set { _maps = value; }
        }

        public KBFileFormat KbFormat
        {
            get { return _kbFormat; }
            set { _kbFormat = value; }
        }

        /// <summary>
        /// ProcessUnicode is write-only, so callers cannot read back whether unicode checking was
        /// requested.
        /// </summary>
        public bool ProcessUnicode
        {
            set { _unicodeChecked = value; }
        }

        public bool HeaderRecordDefined
        {
            get { return _hdrRecordDefined; }
            set { _hdrRecordDefined = value; }
        }

        public char Seperator
        {
            get { return _seperator; }
            set { _seperator = value; }
        }

        /// <summary>
        /// HeaderRecord has no setter, so it is null until the class assigns _hdRec itself.
        /// </summary>
        public HeaderRecord HeaderRecord
        {
            get { return _hdRec; }
        }
    }
}
