using System;
using System.IO;
using Kent.Boogaart.HelperTrinity;
using SydaVan.LL.kbCsv;

internal sealed partial class CsvRecordParser : IDisposable, ITextfileParser
{
    private static readonly ExceptionHelper _exceptionHelper = new ExceptionHelper(typeof(CsvRecordParser));
    /// <summary>
    /// Readonly, so the parser is tied to a single TextReader for its whole lifetime.
    /// </summary>
    private readonly TextReader _reader;
    private bool _preserveLeadingWhiteSpace;
    private bool _preserveTrailingWhiteSpace;
    private char _valueSeparator;
    private char _valueQualifier;
    /// <summary>
    /// Unlike CsvRecordParserBuffered, this parser carries a switch for whether values are
    /// qualified at all.
    /// </summary>
    private bool _valuesQualified;
    private readonly char[] _buffer;
    private int _bufferEndIndex;
    private int _bufferIndex;
    private string[] _values;
    public int ValuesCount;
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
    /// <summary>
    /// U+001A is the DOS end-of-file character, Ctrl+Z.
    /// </summary>
    private const char _END_OF_FILE = '\u001A';
    private const int _BUFFER_SIZE = 2047;

    public const char DefaultValueSeparator = ',';
    public const char DefaultValueQualifier = '"';

    public bool PreserveLeadingWhiteSpace { get; set; }
    public bool PreserveTrailingWhiteSpace { get; set; }
    public char ValueSeparator { get; set; }
    public bool ValuesQualified { get; set; }
    public char ValuesQualifier { get; set; }
    public bool HasMoreRecords { get; }

    public bool PassedFirstRecord { get; set; }
}
