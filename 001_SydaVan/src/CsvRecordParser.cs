using System;
using System.IO;
using Kent.Boogaart.HelperTrinity;
using SydaVan.LL.kbCsv;

internal sealed partial class CsvRecordParser : IDisposable, ITextfileParser
{
    private static readonly ExceptionHelper _exceptionHelper = new ExceptionHelper(typeof(CsvRecordParser));
    private readonly TextReader _reader;
    private bool _preserveLeadingWhiteSpace;
    private bool _preserveTrailingWhiteSpace;
    private char _valueSeparator;
    private char _valueQualifier;
    private bool _valuesQualified;
    /// <summary>
    /// The unread characters run from _bufferIndex up to, but not including, _bufferEndIndex.
    /// </summary>
    private readonly char[] _buffer;
    private int _bufferEndIndex;
    private int _bufferIndex;
    /// <summary>
    /// Reused for every record and doubled when full; ReadRecord hands out a copy, never this
    /// array.
    /// </summary>
    private string[] _values;
    public int ValuesCount;
    /// <summary>
    /// Raw characters of the current value, whitespace included; _valueStart is the index of the
    /// first significant character (-1 while there is none) and _valueEnd is one past the last.
    /// </summary>
    private char[] _valueBuffer;
    private int _valueBufferLength;
    private int _valueStart;
    private int _valueEnd;
    private bool _quotedValue;
    private int _position;
    private bool _passedFirstRecord;
    private int _recordCount;

    private const char _SPACE = ' ';
    private const char _TAB = '\t';
    private const char _CARRIAGE_RETURN = '\r';
    private const char _LINE_FEED = '\n';
    private const char _END_OF_FILE = '\u001A';
    private const int _BUFFER_SIZE = 2047;

    public const char DefaultValueSeparator = ',';
    public const char DefaultValueQualifier = '"';

    public CsvRecordParser(TextReader reader)
    {
        _reader = reader;
        _buffer = new char[_BUFFER_SIZE];
        _valueBuffer = new char[128];
        _values = new string[16];
        _valueSeparator = DefaultValueSeparator;
        _valueQualifier = DefaultValueQualifier;
        _valuesQualified = true;
    }

    public bool PreserveLeadingWhiteSpace { get => _preserveLeadingWhiteSpace; set => _preserveLeadingWhiteSpace = value; }
    public bool PreserveTrailingWhiteSpace { get => _preserveTrailingWhiteSpace; set => _preserveTrailingWhiteSpace = value; }
    public char ValueSeparator { get => _valueSeparator; set => _valueSeparator = value; }
    public bool ValuesQualified { get => _valuesQualified; set => _valuesQualified = value; }
    public char ValuesQualifier { get => _valueQualifier; set => _valueQualifier = value; }
    /// <summary>
    /// False at the end of the data or at a Ctrl+Z.
    /// </summary>
    public bool HasMoreRecords { get => Peek(out _); }

    public bool PassedFirstRecord { get => _passedFirstRecord; set => _passedFirstRecord = value; }

    public int RecordCount => _recordCount;

    public bool SkipRecord()
    {
        return ReadRecord() != null;
    }

    public string[] ParseHeaderRecord()
    {
        return ReadRecord();
    }

    public string[] ParseRecord(HeaderRecord header)
    {
        // Sizing to the header's column count up front saves doubling while reading; the array
        // never shrinks.
        if (header != null && _values.Length < header.Values.Count) _values = new string[header.Values.Count];
        return ReadRecord();
    }

    public void Close()
    {
        _reader.Close();
    }

    public void Dispose()
    {
        Close();
    }

    /// <summary>
    /// Looks at the next character without taking it, refilling the buffer when it is used up;
    /// false at the end of the data or at a Ctrl+Z.
    /// </summary>
    private bool Peek(out char c)
    {
        if (_bufferIndex >= _bufferEndIndex)
        {
            // Read returns 0 at the end, which leaves _bufferEndIndex at 0, so the next line
            // reports the end; every later Peek asks the reader again.
            _bufferEndIndex = _reader.Read(_buffer, 0, _BUFFER_SIZE);
            _bufferIndex = 0;
        }
        c = _bufferIndex < _bufferEndIndex ? _buffer[_bufferIndex] : _END_OF_FILE;
        return c != _END_OF_FILE;
    }

    private void Take()
    {
        _bufferIndex++;
        _position++;
    }

    /// <summary>
    /// Reads the values of one record, or null when there are no more records.
    /// </summary>
    private string[] ReadRecord()
    {
        // An empty line still yields a record: "\n" gives one empty value, because ReadValue
        // stores a value even when it ends at once.
        if (!HasMoreRecords) return null;
        ValuesCount = 0;
        while (ReadValue()) { }
        _recordCount++;
        _passedFirstRecord = true;
        // A fresh copy, so the next call, which overwrites _values, leaves the returned record
        // alone.
        var record = new string[ValuesCount];
        Array.Copy(_values, record, ValuesCount);
        return record;
    }

    /// <summary>
    /// Reads one value into _values; true when more values of the same record follow.
    /// Outside qualifiers, leading and trailing spaces and tabs are dropped unless preserved.
    /// </summary>
    private bool ReadValue()
    {
        _valueBufferLength = 0;
        _valueStart = -1;
        _valueEnd = -1;
        _quotedValue = false;
        bool inQuotes = false;
        bool moreValues = false;
        char c;
        while (Peek(out c))
        {
            // Inside qualifiers, separators and line breaks are plain data and every character is
            // significant, so inner spaces are kept.
            if (inQuotes)
            {
                Take();
                if (c == _valueQualifier)
                {
                    // A doubled qualifier stands for one, so "a""b" becomes a"b; a single one
                    // closes the quotes.
                    if (Peek(out char next) && next == _valueQualifier) { Take(); Append(c, true); }
                    else inQuotes = false;
                }
                else Append(c, true);
                continue;
            }
            // The separator is taken, not stored; after "a," the next ReadValue meets the line
            // break and stores an empty last value, so "a,\n" gives ["a", ""].
            if (c == _valueSeparator) { Take(); moreValues = true; break; }
            if (c == _CARRIAGE_RETURN || c == _LINE_FEED)
            {
                Take();
                // CR LF, a lone CR and a lone LF each end the record, and CR LF is taken as one
                // break.
                if (c == _CARRIAGE_RETURN && Peek(out char next) && next == _LINE_FEED) Take();
                break;
            }
            Take();
            // Quotes open only while nothing significant has been read, so in ab"c the qualifier
            // is data, while in   "x" the leading spaces are dropped.
            if (_valuesQualified && c == _valueQualifier && _valueStart < 0)
            {
                inQuotes = true;
                _quotedValue = true;
                // Starting the value at the current length drops the spaces before the qualifier;
                // after the closing qualifier, spaces and tabs are again not significant, so "x"
                // gives x.
                _valueStart = _valueBufferLength;
                _valueEnd = _valueBufferLength;
                continue;
            }
            Append(c, c != _SPACE && c != _TAB);
        }

        // Traced for "  ab  " with nothing preserved: _valueStart 2 and _valueEnd 4 give "ab";
        // with PreserveTrailingWhiteSpace the end becomes 6 and the value is "ab  ".
        int start = _preserveLeadingWhiteSpace || _valueStart < 0 ? 0 : _valueStart;
        int end = _preserveTrailingWhiteSpace ? _valueBufferLength : Math.Max(start, _valueEnd);
        // A value of only spaces and tabs has no significant character, so it ends up empty unless
        // both whitespace flags are set; then "   " is kept.
        if (!_preserveLeadingWhiteSpace && _valueStart < 0) end = 0;
        if (ValuesCount == _values.Length) Array.Resize(ref _values, _values.Length * 2);
        _values[ValuesCount++] = new string(_valueBuffer, start, end - start);
        return moreValues;
    }

    private void Append(char c, bool significant)
    {
        // Doubles the capacity when full, 128 to 256 and so on, so a value has no fixed length
        // limit.
        if (_valueBufferLength == _valueBuffer.Length) Array.Resize(ref _valueBuffer, _valueBuffer.Length * 2);
        _valueBuffer[_valueBufferLength++] = c;
        if (significant)
        {
            // The first significant character fixes the start; each later one moves the end.
            if (_valueStart < 0) _valueStart = _valueBufferLength - 1;
            _valueEnd = _valueBufferLength;
        }
    }
}
