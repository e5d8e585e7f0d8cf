/*
 * Sizes up a text file for later processing. Analyse rejects an empty file, guesses the encoding
 * from the whole file, reads up to 1000 lines as a sample and lets ChooseFormat pick delimited or
 * fixed form with its separator and qualifier. It then reopens the file and reads it fully: a
 * delimited file goes through CsvReader with the first record as the header, and per-field maximum
 * lengths are kept; a fixed file is read line by line for the longest line. Both passes scan the
 * first 1000 records for characters above Latin-1, may collect those records as rejects, and
 * report progress every 1000 records through StatusChanged, whose handler can cancel. Results stay
 * in the properties, and _reader is shared by the passes and closed in the finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using SydaVan.LL.kbCsv;
using SydaVan.LL.SortMessages;
using System.Collections;
using System.Windows.Forms;
using System.Data.Odbc;

namespace SydaVan.LL.SimpleFileAnalysis
{
    public class SimpleFileAnalyser
    {


            /// <summary>
            /// Set by Analyse and read by both passes and by ReportStatus, which casts it to
            /// StreamReader.
            /// </summary>
            System.IO.TextReader _reader;

            bool _checkForUnicode;
            bool _rejectUnicode = false;
            /// <summary>
            /// Record numbers holding characters above Latin-1, cleared at the start of each run.
            /// </summary>
            List<int> _umRecNums = new List<int>();
            string _rejectFilename = "";
            List<string> _unicodeExamples;
            System.Text.Encoding _encoding;
            List<int> _rejectRecNums;
            /// <summary>
            /// Only records 1 to 1000 are checked; each adds at most one example, so up to 1000
            /// examples are kept.
            /// </summary>
            const int _maxUnicodeRecordChecks = 1000;
            const int _maxUnicodeExamples = 1000;

            /// <summary>
            /// A candidate delimiter must be on every one of these first lines.
            /// </summary>
            public int RecordsToDetermineDelimited { get; } = 500;

            /// <summary>
            /// Sample size in lines for choosing the format.
            /// </summary>
            public int RecordsToDetermineDelimiter { get; } = 1000;
            /// <summary>
            /// Order matters, since an earlier candidate keeps a tied score; the list is public and
            /// can be changed before Analyse.
            /// </summary>
            public List<char> _possibleDelimiters = new List<char>(new char[]
                                          { ',', '\t', '|', ';', ':', '~', (char)14, (char)30, (char)31, '^' });

            private KBFileFormat _fileFormat = KBFileFormat.NonDelimited;

            private long _totalRecords;

            /// <summary>
            /// One entry per field for delimited files, a single entry for fixed files.
            /// </summary>
            IList<int> _maximumLenArray;
            int _maxRecordLen;

            char _csvfieldSeperator;
            char _csvQualifier;
            bool _isQualified;

            /// <summary>
            /// _headerRecord holds column names with their lengths; _headerRecordData holds the
            /// first data record.
            /// </summary>
            HeaderRecord _headerRecord = null;
            HeaderRecord _headerRecordData = null;

            public event AnalysisStatusChangedEventHandler StatusChanged;


            public bool CheckForUnicode { set => _checkForUnicode = value; }
            public List<int> UnicodeRecNums { get => _umRecNums; }
            public string UnicodeRejectsFilename { set => _rejectFilename = value; }
            public List<string> UnicodeExamples { get => this._unicodeExamples; }
            public bool RejectUnicode { set => _rejectUnicode = value; }
            public KBFileFormat FileFormat { get => this._fileFormat; set => this._fileFormat = value; }
            public long TotalRecords { get => this._totalRecords; set => this._totalRecords = value; }
            public IList<int> MaximumFieldLenghts { get => this._maximumLenArray; set => this._maximumLenArray = value; }
            public char FieldSeperator { get => this._csvfieldSeperator; set => this._csvfieldSeperator = value; }
            public bool Qualified { get => this._isQualified; set => this._isQualified = value; }
            public char Qualifier { get => this._csvQualifier; set => this._csvQualifier = value; }
            public int RecordLength { get => this._maxRecordLen; set => this._maxRecordLen = value; }
            public HeaderRecord HeaderRecord { get => this._headerRecord; set => this._headerRecord = value; }
            public HeaderRecord HeaderRecordData { get => this._headerRecordData; set => this._headerRecordData = value; }
            public Encoding Encoding { get => this._encoding; }
            /// <summary>
            /// 0 when the detector finds no charset.
            /// </summary>
            public float EncodingConfidence { get; private set; }

            /// <summary>
            /// Analyses the text file: its encoding, whether it is delimited (and by what, with
            /// which qualifier) or fixed, its header (the first record of a delimited file), the
            /// record count, field and record lengths, and the records holding unicode.
            /// </summary>
            public FileAnalysisResult Analyse(string path)
            {
                // Unicode results are reset per run; header and length results are replaced by the
                // pass that runs.
                _umRecNums.Clear();
                _unicodeExamples = new List<string>();
                _rejectRecNums = new List<int>();
                var rejects = new List<string>();
                try
                {
                    // A missing file makes FileInfo.Length throw FileNotFoundException, an
                    // IOException, so it ends as IOError.
                    if (new FileInfo(path).Length == 0) return FileAnalysisResult.EmptyDataFile;
                    GuessEncoding(path);
                    var sample = new List<string>();
                    // true lets a byte order mark override the guessed encoding.
                    using (var lines = new StreamReader(path, _encoding, true))
                    {
                        string line;
                        while (sample.Count < RecordsToDetermineDelimiter && (line = lines.ReadLine()) != null) sample.Add(line);
                    }
                    ChooseFormat(sample);
                    // Reopened from the start, so the full pass counts every record rather than
                    // reusing the sample.
                    _reader = new StreamReader(path, _encoding, true);
                    FileAnalysisResult result = _fileFormat == KBFileFormat.Xsv ? AnalyseDelimited(rejects) : AnalyseFixed(rejects);
                    // Rejects are written only when asked for, named and found, always as UTF-8
                    // whatever the input encoding.
                    if (_rejectUnicode && _rejectFilename != "" && rejects.Count > 0) File.WriteAllLines(_rejectFilename, rejects, Encoding.UTF8);
                    // Only AnalysedOK turns into UnicodeData, so TooManyFields is kept.
                    if (result == FileAnalysisResult.AnalysedOK && _umRecNums.Count > 0) result = FileAnalysisResult.UnicodeData;
                    return result;
                }
                catch (IOException)
                {
                    return FileAnalysisResult.IOError;
                }
                finally
                {
                    // _reader is still null if the failure came before the reopen.
                    _reader?.Close();
                    _reader = null;
                }
            }

            private void GuessEncoding(string path)
            {
                var detector = new Ude.CharsetDetector();
                // The detector reads the whole file.
                using (var stream = File.OpenRead(path)) detector.Feed(stream);
                detector.DataEnd();
                // CsvReader.defaultEncoding stays in place when no charset is found or GetEncoding
                // does not know the name.
                _encoding = CsvReader.defaultEncoding;
                EncodingConfidence = 0;
                if (detector.Charset == null) return;
                try
                {
                    _encoding = Encoding.GetEncoding(detector.Charset);
                    EncodingConfidence = detector.Confidence;
                }
                catch (System.ArgumentException)
                {
                }
            }

            /// <summary>
            /// Delimited when a candidate delimiter is on every one of the first
            /// RecordsToDetermineDelimited lines; of those, the one found as often as on the first
            /// line on most of the sample wins (the earlier candidate on a tie).
            /// </summary>
            private void ChooseFormat(List<string> sample)
            {
                _fileFormat = KBFileFormat.NonDelimited;
                _isQualified = false;
                int bestScore = 0;
                // With a 300-line sample, all 300 lines are tested; with 1000, only the first 500.
                int testLines = System.Math.Min(sample.Count, RecordsToDetermineDelimited);
                foreach (char delimiter in _possibleDelimiters)
                {
                    // The first line fixes how many times the delimiter is expected per line.
                    int onFirst = Count(sample[0], delimiter);
                    bool onAll = onFirst > 0;
                    for (int i = 1; onAll && i < testLines; i++) onAll = Count(sample[i], delimiter) > 0;
                    if (!onAll) continue;
                    int score = 0;
                    // Traced with lines "a,b;c", "d,e;f" and "g,h,i;j": comma expects 1 and scores
                    // 2, semicolon scores 3 and wins.
                    foreach (string line in sample) if (Count(line, delimiter) == onFirst) score++;
                    // Strictly greater, so on a tie the earlier candidate stays.
                    if (score > bestScore)
                    {
                        bestScore = score;
                        _fileFormat = KBFileFormat.Xsv;
                        _csvfieldSeperator = delimiter;
                    }
                }
                if (_fileFormat != KBFileFormat.Xsv) return;
                // A delimited file always gets the double quote as qualifier; only the qualified
                // flag is decided.
                _csvQualifier = '"';
                foreach (string line in sample)
                {
                    // A sample line starting with a quote or holding separator then quote, as in
                    // 1,"x", marks the file qualified.
                    if (line.StartsWith("\"") || line.Contains(_csvfieldSeperator + "\"")) _isQualified = true;
                }
            }

            private static int Count(string line, char c)
            {
                int count = 0;
                foreach (char x in line) if (x == c) count++;
                return count;
            }

            private FileAnalysisResult AnalyseDelimited(List<string> rejects)
            {
                var result = FileAnalysisResult.AnalysedOK;
                // The default CsvReader uses the plain parser, so the qualified flag set below
                // takes effect.
                var csv = new CsvReader(_reader);
                csv.ValueSeparator = _csvfieldSeperator;
                csv.ValuesQualifier = _csvQualifier;
                csv.ValuesQualified = _isQualified;
                HeaderRecord names = csv.ReadHeaderRecord();
                // One zero per header column, grown later if records hold more values.
                var lengths = new List<int>(new int[names.Values.Count]);
                string[] values;
                while ((values = csv.ReadDataRecordAsStrings()) != null)
                {
                    // RecordNumber counts data records from 1; the header is not counted.
                    long number = csv.RecordNumber;
                    // The first data record is kept apart, as the wrapper hands it on as the data
                    // header.
                    if (number == 1) _headerRecordData = new HeaderRecord(values);
                    // Compared with lengths after earlier growth, so a header of 3 and a record of
                    // 5 values gives TooManyFields, and the result is never reset.
                    if (values.Length > lengths.Count) result = FileAnalysisResult.TooManyFields;
                    while (lengths.Count < values.Length) lengths.Add(0);
                    for (int i = 0; i < values.Length; i++) lengths[i] = System.Math.Max(lengths[i], values[i].Length);
                    // The values are rejoined with the separator, so a reject line is the parsed
                    // values without qualifiers or escapes.
                    CheckUnicode(number, string.Join(_csvfieldSeperator.ToString(), values), rejects);
                    // On a cancel, reading stops and the totals cover only the records read so
                    // far.
                    if (number % 1000 == 0 && ReportStatus(number)) break;
                }
                _totalRecords = csv.RecordNumber;
                _maximumLenArray = lengths;
                _maxRecordLen = 0;
                // Traced: lengths 3, 10 and 2 give 15; separators are not counted.
                foreach (int length in lengths) _maxRecordLen += length;
                _headerRecord = new HeaderRecord(names.Values, lengths);
                // The last report's cancel answer has no effect.
                ReportStatus(_totalRecords);
                return result;
            }

            private FileAnalysisResult AnalyseFixed(List<string> rejects)
            {
                _maxRecordLen = 0;
                _totalRecords = 0;
                // Fixed files have no header record.
                _headerRecord = null;
                string line;
                while ((line = _reader.ReadLine()) != null)
                {
                    _totalRecords++;
                    // ReadLine leaves out the line ending, so it is not counted.
                    _maxRecordLen = System.Math.Max(_maxRecordLen, line.Length);
                    CheckUnicode(_totalRecords, line, rejects);
                    if (_totalRecords % 1000 == 0 && ReportStatus(_totalRecords)) break;
                }
                _maximumLenArray = new List<int> { _maxRecordLen };
                ReportStatus(_totalRecords);
                // Always AnalysedOK here; Analyse may turn it into UnicodeData.
                return FileAnalysisResult.AnalysedOK;
            }

            /// <summary>
            /// A record holds unicode when a character is outside the single-byte (Latin-1) range.
            /// </summary>
            private void CheckUnicode(long number, string record, List<string> rejects)
            {
                // Skipped when checking is off or past record 1000.
                if (!_checkForUnicode || number > _maxUnicodeRecordChecks) return;
                foreach (char c in record)
                {
                    if (c <= '\u00FF') continue;
                    _umRecNums.Add((int)number);
                    if (_unicodeExamples.Count < _maxUnicodeExamples) _unicodeExamples.Add(record);
                    if (_rejectUnicode)
                    {
                        _rejectRecNums.Add((int)number);
                        rejects.Add(record);
                    }
                    // A record is listed once, at its first character above Latin-1.
                    return;
                }
            }

            /// <summary>
            /// Raises StatusChanged with the records read and the share of the file read so far;
            /// true when a handler asks to cancel.
            /// </summary>
            private bool ReportStatus(long records)
            {
                var handler = StatusChanged;
                // Without a handler nothing can cancel, so reading goes on.
                if (handler == null) return false;
                // BaseStream position counts bytes already buffered by the StreamReader, so
                // progress can run ahead of the records parsed.
                var stream = ((StreamReader)_reader).BaseStream;
                var e = new CYSALINStatusChangedEventArgs
                {
                    PhaseDescription = "Analysing",
                    Phase = 1,
                    Progress = stream.Length == 0 ? 100 : (int)(stream.Position * 100 / stream.Length),
                    TotalRecords = records
                };
                bool cancelled = false;
                // The handler sets cancelled through the ref parameter; it is copied into the
                // event args afterwards.
                handler(this, e, ref cancelled);
                e.Cancelled = cancelled;
                return cancelled;
            }
        }
}
