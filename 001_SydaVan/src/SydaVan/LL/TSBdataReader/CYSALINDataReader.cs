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
        /// For a Customised reader the header comes from the text reader's format. In that case
        /// _txtReader, KbFormat and DataFileFormat must all be non-null, or this getter throws
        /// NullReferenceException.
        /// </summary>
        public HeaderRecord HeaderForCygnus
        {
            get { return (_reader == ReaderEnums.ReaderType.Customised) ? _txtReader.KbFormat.DataFileFormat.HeaderRecord : _hdrRec; }
        }
    }
}
