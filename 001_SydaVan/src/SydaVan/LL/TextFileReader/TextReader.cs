/*
 * Reads a text file one record at a time, using CsvReader for delimited files and plain line reads
 * cut by field lengths otherwise. _recordNumber counts data records already consumed. ReadRecord
 * uses it to Skip forward to the wanted record, then parses that record with ReadValues. Open
 * resets the file, counter, current record and header together. The file is only read forwards, so
 * ReadRecord calls Open to go back and then re-reads from the start.
 */
using System.Data.Odbc;
using System.IO;
using SydaVan.LL.kbCsv;
using System.Xml.Serialization;
using SydaVan.LL.Utilities;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.FileAnalyserObjects;

namespace SydaVan.LL.TextFileReader
{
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

        StreamReader _file;
        DataRecord _current;
        int _recordNumber;

        /// <summary>
        /// Opens the text file of the definition (delimited, or fixed width cut by the lengths of
        /// its fields) and reads its header: the first record when the definition says the file
        /// has one, else the definition's field names.
        /// </summary>
        public TextReader(FileDefinitionInput definition)
        {
            _txtIp = definition;
            _path = definition.filepath;
            // Only the first character of the separator is used; a null or empty separator gives
            // ','.
            _seperator = string.IsNullOrEmpty(definition.seperator) ? ',' : definition.seperator[0];
            // format is matched to KBFileFormat ignoring case; null or unknown text falls back to
            // Xsv, the delimited reader.
            if (!System.Enum.TryParse(definition.format, true, out _kbFormat)) _kbFormat = KBFileFormat.Xsv;
            Open();
        }

        /// <summary>
        /// The record last read, and its number (1 for the first data record, 0 before it).
        /// </summary>
        public DataRecord Current { get { return _current; } }
        public int RecordNumber { get { return _recordNumber; } }

        /// <summary>
        /// Reads the given data record (counted from 1); null when there is no such record.
        /// Going back reopens the file and skips forward.
        /// </summary>
        public DataRecord ReadRecord(int recordNumber)
        {
            // Record 0 or below never exists.
            if (recordNumber < 1) return null;
            // Asking for the current record or an earlier one reopens the file: at record 5,
            // ReadRecord(3) resets to 0, skips records 1 and 2, then reads 3.
            if (recordNumber <= _recordNumber) Open();
            // Skips until recordNumber - 1 records are consumed; if the file ends first, null is
            // returned and _recordNumber holds the count skipped so far.
            while (_recordNumber < recordNumber - 1)
            {
                if (!Skip()) return null;
                _recordNumber++;
            }
            string[] values = ReadValues();
            if (values == null) return null;
            // The counter moves only after a successful read, so after ReadRecord(n) returns a
            // record RecordNumber is n.
            _recordNumber++;
            _current = new DataRecord(_hdRec, values);
            return _current;
        }

        public void Close()
        {
            // Open calls Close before anything is opened, so both readers may still be null here.
            if (_reader != null) _reader.Close();
            else if (_file != null) _file.Close();
        }

        private void Open()
        {
            Close();
            // Encoding comes from the definition's Encoding, else its non-zero CodePage, else
            // CsvReader.defaultEncoding; the true argument lets a byte order mark override it.
            System.Text.Encoding encoding = _txtIp.Encoding
                ?? (_txtIp.CodePage != 0 ? System.Text.Encoding.GetEncoding(_txtIp.CodePage) : CsvReader.defaultEncoding);
            _file = new StreamReader(_path, encoding, true);
            _reader = null;
            _recordNumber = 0;
            _current = null;
            // A file without a header record counts as having its header already defined, since
            // the definition's fields supply it below.
            _hdrRecordDefined = !_txtIp.header_rec;
            if (_kbFormat == KBFileFormat.Xsv)
            {
                _reader = new CsvReader(_file);
                _reader.ValueSeparator = _seperator;
                // A qualifier character makes values qualified even when the qualified flag is
                // off; only its first character is used.
                _reader.ValuesQualified = _txtIp.qualified || !string.IsNullOrEmpty(_txtIp.qualifier);
                if (!string.IsNullOrEmpty(_txtIp.qualifier)) _reader.ValuesQualifier = _txtIp.qualifier[0];
                if (_txtIp.header_rec)
                {
                    // The file's first record becomes the header and the method returns early, so
                    // delimited files with a header ignore the field list below.
                    _hdRec = _reader.ReadHeaderRecord();
                    return;
                }
            }
            else if (_txtIp.header_rec)
            {
                // For a non-delimited file with a header, the first line is cut by the field
                // lengths like a data line, or kept whole when no fields are defined.
                _hdRec = new HeaderRecord(ReadValues());
                return;
            }
            // Without a header record, names and lengths come from the definition's fields in
            // order; no fields gives an empty header.
            var names = new System.Collections.Generic.List<string>();
            var lengths = new System.Collections.Generic.List<int>();
            if (_txtIp.fields != null)
            {
                for (int i = 0; i < _txtIp.fields.Count; i++)
                {
                    names.Add(_txtIp.fields[i].name);
                    lengths.Add(_txtIp.fields[i].len);
                }
            }
            // For delimited files the same header is also assigned to the CsvReader's
            // HeaderRecord.
            _hdRec = _reader != null ? _reader.HeaderRecord = new HeaderRecord(names, lengths) : new HeaderRecord(names, lengths);
        }

        private bool Skip()
        {
            // Moves past one record without building values; false at the end of the file.
            return _reader != null ? _reader.SkipRecord() : _file.ReadLine() != null;
        }

        /// <summary>
        /// The next record's values: parsed when delimited, else the line cut by the field lengths.
        /// </summary>
        private string[] ReadValues()
        {
            if (_reader != null) return _reader.ReadDataRecordAsStrings();
            string line = _file.ReadLine();
            if (line == null) return null;
            // With no field lengths the whole line is a single value.
            if (_txtIp.fields == null || _txtIp.fields.Count == 0) return new[] { line };
            var values = new string[_txtIp.fields.Count];
            int start = 0;
            for (int i = 0; i < values.Length; i++)
            {
                // Each field takes up to its length from where the last one ended, clipped to the
                // line: with lengths 3 and 4, "ABCDE" gives "ABC" and "DE", and a field starting
                // past the end gives "".
                int length = System.Math.Max(0, System.Math.Min(_txtIp.fields[i].len, line.Length - start));
                values[i] = line.Substring(System.Math.Min(start, line.Length), length);
                start += _txtIp.fields[i].len;
            }
            return values;
        }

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

        public bool ProcessUnicode
        {
            set { _unicodeChecked = value; }
        }

        /// <summary>
        /// Reset to !header_rec by every Open, so a value set here lasts only until the next
        /// reopen.
        /// </summary>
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

        public HeaderRecord HeaderRecord
        {
            get { return _hdRec; }
        }
    }
}
