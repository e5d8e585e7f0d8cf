using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.kbCsv;
using SydaVan.LL.TextFileReader;
using SydaVan.LL.Swift.Options.Inputs;

namespace SydaVan.LL.TSBdataReader
{
    /// <summary>
    /// Chooses between the ODBC-family reader and the text reader according to _reader.
    /// </summary>
    public class CysalinDataReader
    {

        ReaderEnums.ReaderType _reader;
        ODBCreader _odbcReader;
        TextReader _txtReader;
        HeaderRecord _hdrRec;
        bool checkForUnicode = false;

        MapList _maps;

        /// <summary>
        /// Reads the text file of the definition; a user-defined definition is a Customised one.
        /// </summary>
        public CysalinDataReader(FileDefinitionInput definition)
        {
            _reader = definition.UserDefined ? ReaderEnums.ReaderType.Customised : ReaderEnums.ReaderType.Text;
            _txtReader = new TextReader(definition);
            _hdrRec = _txtReader.HeaderRecord;
        }

        /// <summary>
        /// The current record and its number (1 for the first data record, 0 before it).
        /// </summary>
        public DataRecord Current
        {
            get { return _txtReader.Current; }
        }

        public int CurrentRecordNumber
        {
            get { return _txtReader.RecordNumber; }
        }

        /// <summary>
        /// Moves to the given record (counted from 1); false, staying put, when there is none.
        /// </summary>
        public bool GoTo(int recordNumber)
        {
            int current = _txtReader.RecordNumber;
            if (_txtReader.ReadRecord(recordNumber) != null) return true;
            if (current > 0) _txtReader.ReadRecord(current);
            return false;
        }

        public bool Next()
        {
            return GoTo(_txtReader.RecordNumber + 1);
        }

        public bool Previous()
        {
            return _txtReader.RecordNumber > 1 && GoTo(_txtReader.RecordNumber - 1);
        }

        public void Close()
        {
            _txtReader.Close();
        }

        public bool ProcessUnicode
        {
            set
            {
                checkForUnicode = value;
            }
        }

        public MapList Maps
        {
            get { return _maps; }
            set { _maps = value; }
        }

        public HeaderRecord HeaderRecord
        {
            get { return _hdrRec; }
        }

        /// <summary>
        /// For a Customised reader the header comes from the text reader (the definition's
        /// fields).
        /// </summary>
        public HeaderRecord HeaderForCygnus
        {
            get { return (_reader == ReaderEnums.ReaderType.Customised) ? _txtReader.HeaderRecord : _hdrRec; }
        }
    }
}
