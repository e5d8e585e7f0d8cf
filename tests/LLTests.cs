/*
 * Tests the LL layer. It covers XML round-trips of job and default options, the rules that choose
 * settings for the current carrier and DSA, and 2D barcode length rules. It also covers the CSV
 * reader in both parsing modes, the file analyser on delimited, fixed-width, empty and missing
 * files, the record navigator over text and fixed-width definitions, and the operation logger
 * under concurrent writes. RoundTrip serialises to a string and back, and TempFile writes input
 * files, BOM-less UTF-8 unless told otherwise. The barcode test replaces
 * SwiftData.Instance.Batch.Options, which is shared process-wide state read by the length code.
 * Temp files are left in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using SydaVan.IO.Options;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.kbCsv;
using SydaVan.LL.Logger;
using SydaVan.LL.SimpleFileAnalysis;
using SydaVan.LL.Swift;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.TSBdataReader;
using Xunit;
using static SydaVan.LL.Swift.Options.Mailing.Enums.Format2d;

namespace SydaVan.Tests
{
    public class LLTests
    {
        private static T RoundTrip<T>(T value)
        {
            // A property that XmlSerializer skips comes back at its default. Members declared as a
            // base type need their derived types known to the serializer, or Serialize throws
            // InvalidOperationException.
            var serializer = new XmlSerializer(typeof(T));
            var text = new StringWriter();
            serializer.Serialize(text, value);
            return (T)serializer.Deserialize(new StringReader(text.ToString()));
        }

        private static string TempFile(string text, Encoding encoding = null)
        {
            string path = Path.GetTempFileName();
            // The default UTF-8 encoding writes no byte-order mark, so the analyser has to detect
            // Unicode from the text itself.
            File.WriteAllText(path, text, encoding ?? new UTF8Encoding(false));
            return path;
        }

        // Job 1: the options round-trip through XmlSerializer, polymorphic DSAs and flags included.
        [Fact]
        public void OptionsRoundTripThroughXml()
        {
            var maps = new MapList();
            // Per the later assertion, the second argument becomes SourceField of the first
            // mapping.
            maps.AddMapping("Title", "TITLE", "input1");
            var job = new UserOptions
            {
                MailProvider = Carrier.UKMail,
                Dsa = new UKMail { Account = "A1", RejectTariff = UKMailRejectTariff.Penniless | UKMailRejectTariff.Tariff2 },
                RoyalMail = new RoyalMailParameters { CellReference = "C9", Mailmark = new Mailmark { DSAChosen = new TNT { Account = "W" } } },
                Inputs = new List<InputDataFile> { new InputDataFile { Mapping = maps } },
            };
            var back = RoundTrip(job);
            // Dsa is declared as a base type, so the round-trip must restore the derived type and
            // its flag combination.
            var dsa = Assert.IsType<UKMail>(back.Dsa);
            Assert.Equal(UKMailRejectTariff.Penniless | UKMailRejectTariff.Tariff2, dsa.RejectTariff);
            Assert.Equal("C9", back.RoyalMail.CellReference);
            Assert.Equal("W", Assert.IsType<TNT>(back.RoyalMail.Mailmark.DSAChosen).Account);
            Assert.Equal("TITLE", back.Inputs[0].Mapping[0].SourceField);
            // Zonal is computed from the kind of DSA, so it holds after the round-trip; the
            // restored DSA here makes it true.
            Assert.True(back.Zonal);

            var defaults = new DefaultOptions { MailProvider = Carrier.Citipost, Whistl = new TNT { PO = "P" } };
            // Checks5 is used without being assigned, so DefaultOptions must create it.
            defaults.Checks5.TrayTotal = 5;
            var defaultsBack = RoundTrip(defaults);
            Assert.Equal(Carrier.Citipost, defaultsBack.MailProvider);
            Assert.Equal("P", defaultsBack.Whistl.PO);
            Assert.Equal(5, defaultsBack.Checks5.TrayTotal);

            Assert.NotNull(RoundTrip(new SystemSettings()));
            // Systems[0] and Defaults are the static instances themselves, not copies.
            Assert.Same(UserOptions.SystemSettings, job.Systems[0]);
            Assert.Same(DefaultOptions.Instance, job.Defaults);
        }

        // Job 1: every TypeConverter named on an options type is a real converter, and the grid shows them.
        [Fact]
        public void OptionConvertersAreRealConverters()
        {
            // Picks every type in that assembly whose namespace starts with SydaVan.LL and that
            // declares a TypeConverter attribute directly; inherited attributes are excluded.
            var types = typeof(UserOptions).Assembly.GetTypes()
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("SydaVan.LL")
                            && t.GetCustomAttributes(typeof(TypeConverterAttribute), false).Length > 0);
            foreach (Type type in types)
            {
                var attribute = (TypeConverterAttribute)type.GetCustomAttributes(typeof(TypeConverterAttribute), false)[0];
                // Type.GetType returns null when the name does not resolve, and the assertion then
                // fails with the offending type's full name as its message.
                Assert.True(typeof(TypeConverter).IsAssignableFrom(Type.GetType(attribute.ConverterTypeName)), type.FullName);
            }
            var options = new DefaultOptions { RoyalMail = new RoyalMailParameters() };
            // GetPropertiesSupported being true means a property grid can expand RoyalMail into
            // its child properties.
            Assert.True(TypeDescriptor.GetConverter(options.RoyalMail).GetPropertiesSupported());
            using (var grid = new System.Windows.Forms.PropertyGrid())
            {
                // Selecting an object makes the grid query every converter and property. The test
                // passes if neither assignment throws.
                grid.SelectedObject = options;
                grid.SelectedObject = new SystemSettings();
                Assert.NotNull(grid.SelectedObject);
            }
        }

        // Job 2: Zonal, GetRelevantRoyalMail and the DSA chosen for the current provider.
        [Fact]
        public void OptionRulesPickTheSettingsOfTheChosenDsa()
        {
            var common = new RoyalMailForDsa();
            var tnt = new TNT { RoyalMail = new RoyalMailForDsa(), Mailmark = new Mailmark() };
            var parameters = new RoyalMailParameters
            {
                RoyalMail = common,
                Mailmark = new Mailmark { DSAChosen = tnt },
                RM4StwoBarcode = new Mailmark { DSAChosen = new DHL() },
                CBC = new Mailmark(),
            };
            // With no DSA, or with DHL, Zonal is false; SecuredMail makes it true.
            Assert.False(new UserOptions().Zonal);
            Assert.False(new UserOptions { Dsa = new DHL() }.Zonal);
            Assert.True(new UserOptions { Dsa = new SecuredMail() }.Zonal);
            // GetRelevantRoyalMail returns the chosen DSA's own RoyalMail. With no Dsa it falls
            // back to the common parameters.RoyalMail.
            Assert.Same(tnt.RoyalMail, new UserOptions { RoyalMail = parameters, Dsa = tnt }.GetRelevantRoyalMail);
            Assert.Same(common, new UserOptions { RoyalMail = parameters }.GetRelevantRoyalMail);

            var defaults = new DefaultOptions { RoyalMail = parameters, MailProvider = Carrier.RoyalMail };
            // CurrentDSA follows MailProvider: one provider reads Mailmark.DSAChosen and another
            // reads RM4StwoBarcode.DSAChosen.
            Assert.Same(tnt, defaults.CurrentDSA);
            Assert.Same(tnt.RoyalMail, defaults.RoyalMailForCurrentDSA);
            Assert.Same(tnt.Mailmark, defaults.MailmarkForCurrentDSA);
            defaults.MailProvider = Carrier.RoyalMail4Stwo;
            Assert.IsType<DHL>(defaults.CurrentDSA);
            defaults.MailProvider = Carrier.RoyalMailCBC;
            // The CBC provider reads CBC.DSAChosen, which is null here. The per-DSA properties
            // then fall back to parameters.RoyalMail and parameters.Mailmark.
            Assert.Null(defaults.CurrentDSA);
            Assert.Same(common, defaults.RoyalMailForCurrentDSA);
            Assert.Same(parameters.Mailmark, defaults.MailmarkForCurrentDSA);
            defaults.MailProvider = Carrier.Whistl;
            // A provider with no DSA slot also gives null.
            Assert.Null(defaults.CurrentDSA);
        }

        // Job 2: the 2D barcode's illegal-character guard and its lengths from the current batch.
        [Fact]
        public void TwoDBarcodeLengthsCountHiddenCharacters()
        {
            var fresh = new TwoDBarcode { Format = Format.Format7 };
            // With a numbered format, Delete is refused and the previous value stays; Hide is
            // accepted.
            fresh.IllegalChar = IllegalChar.Delete;
            Assert.NotEqual(IllegalChar.Delete, fresh.IllegalChar);
            fresh.IllegalChar = IllegalChar.Hide;
            Assert.Equal(IllegalChar.Hide, fresh.IllegalChar);
            // Object initialisers assign in written order, so Format is already Unchanged when the
            // IllegalChar setter checks it, and Delete is kept.
            var old = new TwoDBarcode { Format = Format.Unchanged, IllegalChar = IllegalChar.Delete };
            Assert.Equal(IllegalChar.Delete, old.IllegalChar);

            var extra = new TwoDBarcode
            {
                Format = Format.Format9,
                IllegalChar = IllegalChar.Hide,
                TextLength = 20,
                OutputFields = new List<OutputField>
                {
                    new OutputField { Description = "AB\u00e9", Len = 3 },
                    new OutputField { Description = "CDEFG", Len = 2 },
                    new OutputField { SourceField = "unused" },
                },
            };
            // PopulatedExtraFields reads the shared batch options, so the extra barcode must be
            // reachable there. This replaces the options for anything else in the process.
            SwiftData.Instance.Batch.Options = new UserOptions { RoyalMail = new RoyalMailParameters { Mailmark = new Mailmark { TwoD_Extra = extra } } };
            // Each Description is cut to its Len: "ABé" (3) plus "CD" (the first 2 of "CDEFG"). A
            // field with no Description adds nothing.
            Assert.Equal("AB\u00e9CD", extra.PopulatedExtraFields());
            // The five characters count as 6; the extra one comes from the non-ASCII é.
            Assert.Equal(6, extra.ExtraLengthWithSpecialChars);
            var barcode = new TwoDBarcode { TextLength = 10 };
            // For the same TextLength of 10, setting Truncated changes the length from 16 to 30.
            Assert.Equal(16, barcode.FormatLength);
            barcode.Truncated = true;
            Assert.Equal(30, barcode.FormatLength);
        }

        // Job 3: CsvReader over both parsers: header, records by index and name, quoting, skipping.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CsvReaderReadsQuotedRecords(bool buffered)
        {
            string longValue = new string('x', 5000);
            // The header has spaces around its names. Record 1 has a quoted separator, spaces
            // outside the quotes and doubled quotes. Record 2 has a CRLF inside quotes and a
            // 5000-character value. Lines end in both CRLF and LF, and the last line has no
            // newline.
            string text = "id;name ; note\r\n1; \"Smith; J\" ;  \"say \"\"hi\"\"\"\n2;\"two\r\nlines\";" + longValue + "\n3;c;d\n4;e;f";
            using (var reader = new CsvReader(new StringReader(text), buffered) { ValueSeparator = ';' })
            {
                HeaderRecord header = reader.ReadHeaderRecord();
                Assert.Equal(new[] { "id", "name", "note" }, header.Values);
                // The header maps a name to its column index, so "note" gives 2. The surrounding
                // spaces are trimmed by default.
                Assert.Equal(2, header["note"]);
                DataRecord first = reader.ReadDataRecord();
                Assert.Equal("Smith; J", first["name"]);
                Assert.Equal("say \"hi\"", first[2]);
                Assert.Equal(new[] { "2", "two\r\nlines", longValue }, reader.ReadDataRecordAsStrings());
                // SkipRecord consumes record 3 without returning it. RecordNumber counts data
                // records read or skipped, not the header.
                Assert.True(reader.SkipRecord());
                Assert.Equal(3, reader.RecordNumber);
                Assert.Equal(new[] { "4", "e", "f" }, reader.DataRecordsAsStrings.Single());
                // Once the input is exhausted, ReadDataRecord returns null instead of throwing.
                Assert.False(reader.HasMoreRecords);
                Assert.Null(reader.ReadDataRecord());
            }
        }

        // Job 3: the white-space switches, an unqualified read and the Ctrl-Z end of file.
        [Fact]
        public void CsvReaderWhiteSpaceQualifierAndEndOfFile()
        {
            var reader = new CsvReader(new StringReader("  a ,\" b \", c\r\nnext\u001Aafter"))
            {
                PreserveLeadingWhiteSpace = true,
            };
            // Leading space is kept, trailing space is trimmed by default, and a quoted value
            // keeps its inner spaces as they are.
            Assert.Equal(new[] { "  a", " b ", " c" }, reader.ReadDataRecordAsStrings());
            // The Ctrl-Z character ends the input, so "after" is never read.
            Assert.Equal(new[] { "next" }, reader.ReadDataRecordAsStrings());
            Assert.False(reader.HasMoreRecords);
            reader.Close();

            reader = new CsvReader(new StringReader(" \"a\" , b \t"), true) { PreserveTrailingWhiteSpace = true };
            // Space before the opening quote is dropped, but space after the closing quote is kept
            // as trailing white space, giving "a ". The tab after b is kept as well.
            Assert.Equal(new[] { "a ", "b \t" }, reader.ReadDataRecordAsStrings());
            reader = new CsvReader(new StringReader("\"a,b\",c")) { ValuesQualified = false };
            // With qualification off, quotes are ordinary characters, so the comma inside them
            // splits the value.
            Assert.Equal(new[] { "\"a", "b\"", "c" }, reader.ReadDataRecordAsStrings());
            reader.Dispose();
            // A second Dispose must not throw, but any read after disposal throws
            // ObjectDisposedException.
            reader.Dispose();
            Assert.Throws<ObjectDisposedException>(() => reader.ReadDataRecordAsStrings());
        }

        // Job 4: the analyser (through its wrapper) on a delimited file with a header and unicode.
        [Fact]
        public void AnalyserFindsDelimiterHeaderAndUnicode()
        {
            // Three data records with pipe separators: a quoted field contains a pipe, and the
            // second record has non-ASCII letters.
            string path = TempFile("Name|Town|Code\nAnn|\"Leeds|West\"|LS1\nBo|\u0141\u00f3d\u017a|X\nCyril|York|YO10 7\n");
            var wrapper = new SimpleFileAnalyserWrapper(path) { CheckForUnicode = true, ID = Guid.NewGuid() };
            SomeStruct result = default(SomeStruct);
            HeaderRecord dataHeader = null;
            int statusEvents = 0;
            wrapper.FinishedProc += s => result = s;
            wrapper.FinishedProcSort += (s, h) => dataHeader = h;
            wrapper.StatusChanged += (object sender, SydaVan.LL.SortMessages.CYSALINStatusChangedEventArgs e, ref bool cancel) => statusEvents++;
            // The assertions run straight after Analyse, so the events must have fired by the time
            // it returns.
            wrapper.Analyse();

            Assert.Equal(wrapper.ID, result.ID);
            Assert.Equal(KBFileFormat.Xsv, result.Format);
            Assert.Equal('|', result.CsvFieldSeperator);
            Assert.True(result.CsvQualified);
            Assert.Equal(3, result.Records);
            // Maximum lengths exclude the quotes: "Cyril" is 5, "Leeds|West" is 10 and "YO10 7" is
            // 6. Their sum, 21, is the RecordLength.
            Assert.Equal(new[] { 5, 10, 6 }, result.MaxLengths);
            Assert.Equal(21, result.RecordLength);
            Assert.Equal(1, result.Fields["Town"]);
            // The header handed to FinishedProcSort holds the first data record's values, not the
            // column names.
            Assert.Equal("Ann", dataHeader[0]);
            Assert.Equal(FileAnalysisResult.UnicodeData, result.AnalysisResult);
            // The file has no BOM, so UTF-8 is guessed from the content.
            Assert.Equal("UTF-8", result.EncodingGuessed.WebName.ToUpperInvariant());
            Assert.True(statusEvents > 0);

            var analyser = new SimpleFileAnalyser { CheckForUnicode = true };
            analyser.Analyse(path);
            // Only the second data record (Bo's) has non-ASCII text. Numbering starts at 1 for
            // data records and excludes the header.
            Assert.Equal(new List<int> { 2 }, analyser.UnicodeRecNums);
        }

        // Job 4: fixed-width, empty and missing files.
        [Fact]
        public void AnalyserHandlesFixedEmptyAndMissingFiles()
        {
            var analyser = new SimpleFileAnalyser();
            // Without separators the file is read as fixed width. RecordLength is the longest
            // line, "BOB  YORK WEST", at 14.
            Assert.Equal(FileAnalysisResult.AnalysedOK, analyser.Analyse(TempFile("ANN  LEEDS\nBOB  YORK WEST\n")));
            Assert.Equal(KBFileFormat.Fxd, analyser.FileFormat);
            Assert.Equal(2, analyser.TotalRecords);
            Assert.Equal(14, analyser.RecordLength);
            // An empty file and a missing file are reported as results rather than thrown.
            Assert.Equal(FileAnalysisResult.EmptyDataFile, analyser.Analyse(TempFile("")));
            Assert.Equal(FileAnalysisResult.IOError, analyser.Analyse(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv")));
        }

        // Job 5: the navigator's reader over a text file definition: header, next, previous, go-to.
        [Fact]
        public void DataReaderNavigatesTextFile()
        {
            string path = TempFile("id,name\n1,Ann\n2,\"Bo, B\"\n3,Cy\n");
            var reader = new CysalinDataReader(new FileDefinitionInput { filepath = path, seperator = ",", qualifier = "\"", header_rec = true });
            // With header_rec set, the first line becomes the header, so "name" is column 1.
            Assert.Equal(1, reader.HeaderRecord["name"]);
            Assert.True(reader.Next());
            Assert.True(reader.Next());
            Assert.Equal("Bo, B", reader.Current["name"]);
            // GoTo takes a 1-based record number. Next at the last record returns false and stays
            // on record 3.
            Assert.True(reader.GoTo(3));
            Assert.False(reader.Next());
            Assert.Equal(3, reader.CurrentRecordNumber);
            Assert.True(reader.Previous());
            Assert.Equal("2", reader.Current[0]);
            reader.Close();

            var fields = new FileDefinitionFieldCollection();
            fields.Add(new FileDefinitionField { name = "Code", len = 3 });
            // Each line is cut into 3 and 6 characters, so "CD2York  " gives Town "York  " with
            // its padding kept. The first line, at 8 characters, is shorter than the definition.
            fields.Add(new FileDefinitionField { name = "Town", len = 6 });
            var fixedReader = new CysalinDataReader(new FileDefinitionInput { filepath = TempFile("AB1Leeds\nCD2York  \n"), format = "Fxd", fields = fields, UserDefined = true });
            Assert.True(fixedReader.GoTo(2));
            Assert.Equal("York  ", fixedReader.Current["Town"]);
            // HeaderForCygnus maps each defined field name to its column index.
            Assert.Equal(0, fixedReader.HeaderForCygnus["Code"]);
            fixedReader.Close();
        }

        // Job 6: concurrent writers each get whole lines in the log.
        [Fact]
        public void OperationLoggerWritesWholeLinesFromManyThreads()
        {
            var text = new StringWriter();
            var logger = new OperationLogger(text);
            // 200 entries are written from parallel threads. Each must land as one whole,
            // timestamped line; their order is not checked.
            Parallel.For(0, 200, i => logger.Log("entry " + i + " done"));
            string[] lines = text.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(200, lines.Length);
            Assert.All(lines, line => Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d entry \d+ done$", line));
            logger.Close();
        }
    }
}
