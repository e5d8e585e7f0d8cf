using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Kent.Boogaart.HelperTrinity;
using Sydavan.LL.Common.Config;
using SydaVan.LL.kbCsv;

internal sealed partial class CsvRecordParserBuffered : IDisposable, ITextfileParser
{
    private static readonly ExceptionHelper _exceptionHelper = new ExceptionHelper(typeof(CsvRecordParserBuffered));
    /// <summary>
    /// Readonly, so the parser is tied to a single TextReader for its whole lifetime.
    /// </summary>
    private readonly TextReader _reader;
    private bool _preserveLeadingWhiteSpace;
    private bool _preserveTrailingWhiteSpace;
    private char _valueSeparator;
    private char _valueQualifier;
    /// <summary>
    /// The array reference is fixed, but its contents are overwritten on each refill; _bufferIndex
    /// and _bufferEndIndex mark the valid part.
    /// </summary>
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
    /// Fixed character capacity of _buffer.
    /// </summary>
    private const int _BUFFER_SIZE = 2047;

    public const char DefaultValueQualifier = '"';
    public const char DefaultValueSeparator = ',';

    private bool _disposed;

    public bool PreserveLeadingWhiteSpace { get; set; }
    public bool PreserveTrailingWhiteSpace { get; set; }
    public char ValueSeparator { get; set; }
    public char ValuesQualifier { get; set; }
    public  bool HasMoreRecords { get; }

    public bool PassedFirstRecord { get; set; }
}
