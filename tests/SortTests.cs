/*
 * Tests the licence refusals of the PostalSort runners, the batch-reference and ASOG checks, the
 * USE sort classes, PipeStream and PriceTree. The sort classes take items, order them by key,
 * number bags and write bag files, listings, reports and XML. xUnit builds a new instance for each
 * test, so each test gets its own temporary directory. The constructor creates that directory and
 * Dispose deletes it with everything the sorts wrote. Options() and Items<T>() give every test the
 * same small input, so the exact strings and counts asserted below change whenever an output
 * format does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Cysalin.LimeLicense;
using SydaVan.Engine.Sort.Api;
using SydaVan.Engine.Sort.Api.UseReport;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.UniversalSortEngine;
using SydaVan.UniversalSortEngine.MailSort;
using SydaVan.UniversalSortEngine.Prices;
using SydaVan.UniversalSortEngine.Streams;
using Xunit;

namespace SydaVan.Tests
{
    /// <summary>The sort runners behind the licence check, the USE sort contracts, PipeStream and PriceTree.</summary>
    public class SortTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so concurrent test instances never
        /// share a directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "SortTests" + Guid.NewGuid().ToString("N"));

        public SortTests() => Directory.CreateDirectory(dir);

        /// <summary>
        /// The recursive delete also removes every bag file, listing and report a test wrote into
        /// the directory.
        /// </summary>
        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>Options naming one CSV input, as the main form hands them to cmdExecute.</summary>
        private UserOptions Options()
        {
            // Each call overwrites the same in.csv, so tests that call Options() twice still leave
            // only one input file.
            File.WriteAllText(Path.Combine(dir, "in.csv"), "URN,Postcode,OriginalMailSortCode\n1,AB1 2CD,11111\n");
            // The directory and the file name are set separately, in the two fields InputFile
            // keeps them in.
            return new UserOptions { Inputs = new List<InputDataFile> { new InputDataFile { FileDetails = new InputFile { Path = dir, FileName = "in.csv" } } } };
        }

        /// <summary>
        /// The same LicenceInfo is passed both inside FixedLicence and as the separate info
        /// argument of cmdExecute.
        /// </summary>
        private static LicenceInfo Info() => new LicenceInfo { EXENAME = "SwiftSort", ApplicationGuid = "test-version-guid" };

        /// <summary>Items with keys out of order; codes 11111 (three items) and 22222 (one).</summary>
        private static List<T> Items<T>() where T : IUSEable, new()
        {
            // Columns are URN, code, Zone and DRUIndicator. Sortkey is code plus URN, so the keys
            // are 222224, 111113, 111111 and 111112, and sorting gives URNs 1, 2, 3, 4. URN 3's
            // town contains a comma so the CSV quoting can be checked.
            string[][] rows = { new[] { "4", "22222", "C", "R" }, new[] { "3", "11111", "B", "" }, new[] { "1", "11111", "A", "" }, new[] { "2", "11111", "A", "R" } };
            // Depot takes the first digit of the code (D1 or D2), and OutCode plus Incode gives
            // postcodes such as "AB4 4XY".
            return rows.Select(r => new T
            {
                URN = r[0], Sortkey = r[1] + r[0], UsedMailSortCode = r[1], Zone = r[2], DRUIndicator = r[3],
                OutCode = "AB" + r[0], Incode = r[0] + "XY", Town = r[0] == "3" ? "Leeds, West" : "York", Weight = 10, Depot = "D" + r[1][0],
                AddLines = new[] { "Line " + r[0] }
            }).ToList();
        }

        /// <summary>
        /// Reads from the stream's current position to the end.
        /// </summary>
        private static string Text(Stream stream) => new StreamReader(stream).ReadToEnd();

        [Fact]
        public void PostalSort_cmdExecute_InvalidLicence_EndsWithItsCodeAndAudit()
        {
            var sort = new PostalSort();
            var audits = new List<string>();
            int statuses = 0;
            sort.AuditMessageReceived += (s, e) => audits.Add(e.Str);
            sort.StatusChanged += (s, e) => statuses++;

            // The licence is never activated, so cmdExecute must return before doing any work.
            int result = sort.cmdExecute(UserOptions.SystemSettings, new SydaVan.IO.Columns.LegacyFields.TransferList(), Options(), false,
                new FixedLicence(Info(), null), Info(), null);

            // The enum is cast to int because cmdExecute returns a plain int code.
            Assert.Equal((int)SwiftCmdResult.LicenceNotActivated, result);
            Assert.Contains(audits, a => a.Contains("NotActivated"));
            // No StatusChanged events and no in_sorted.csv show that the refusal happens before
            // any sorting starts.
            Assert.Equal(0, statuses);
            Assert.False(File.Exists(Path.Combine(dir, "in_sorted.csv")));
        }

        [Fact]
        public void UseRunners_cmdExecute_RefuseBeforeReadingInput()
        {
            var audits = new List<string>();
            var use = new PostalSortUSE();
            use.AuditMessageReceived += (s, e) => audits.Add(e.Str);
            // A null licence gives NotLicensed, while an unactivated FixedLicence gives
            // LicenceNotActivated, as the unsorted runner shows next.
            Assert.Equal((int)SwiftCmdResult.NotLicensed, use.cmdExecute(UserOptions.SystemSettings, null, Options(), true, null, Info(), null));

            var unsorted = new PostalSortUSEunsorted();
            unsorted.AuditMessageReceived += (s, e) => audits.Add(e.Str);
            Assert.Equal((int)SwiftCmdResult.LicenceNotActivated,
                unsorted.cmdExecute(UserOptions.SystemSettings, null, Options(), true, new FixedLicence(Info(), null), Info(), null));

            // Exactly one audit message per refused run.
            Assert.Equal(2, audits.Count);
            // Only in.csv remains, so neither runner wrote any output.
            Assert.Single(Directory.GetFiles(dir));
        }

        [Fact]
        public void ValidateUniqueRef_EmptyBadLongAndTruncated()
        {
            var sort = new PostalSort();
            var warnings = new List<string>();
            sort.WarningMessageReceived += (s, e) => warnings.Add(e.Str);
            // The mailmark object is shared with options, so changing BatchReferenceFreeText below
            // changes what each ValidateUniqueRef call sees.
            var mailmark = new Mailmark { BatchReferenceOrigin = BatchRefOrigin.FreeText, BatchReferenceFreeText = "" };
            var options = new UserOptions { RoyalMail = new RoyalMailParameters { Mailmark = mailmark } };

            // Each result is checked with a different text: empty, then containing a hyphen, then
            // 16 letters.
            Assert.Equal(SwiftCmdResult.MMbatchRefEmpty, sort.ValidateUniqueRef(ref options, true));
            mailmark.BatchReferenceFreeText = "AB-12";
            Assert.Equal(SwiftCmdResult.InvalidMailRefChar, sort.ValidateUniqueRef(ref options, true));
            mailmark.BatchReferenceFreeText = "ABCDEFGHIJKLMNOP";
            // With false the 16-letter text is refused as too long. With true it is accepted, cut
            // to its first 12 characters and reported with one warning.
            Assert.Equal(SwiftCmdResult.MMbatchRefTooLong, sort.ValidateUniqueRef(ref options, false));
            Assert.Equal(SwiftCmdResult.OK, sort.ValidateUniqueRef(ref options, true));
            Assert.Equal("ABCDEFGHIJKL", mailmark.BatchReferenceFreeText);
            // Only the truncation raised a warning; the three refusals did not.
            Assert.Single(warnings);
        }

        [Fact]
        public void CheckAsog_RefusesDelimiterInAField()
        {
            string errmsg = null;
            var options = new UserOptions { RoyalMail = new RoyalMailParameters { Mailmark = new Mailmark { ASOGyourRef = "A1", ASOGissueID = "12" } } };
            // Short references without commas pass, and errmsg is only read after a refusal.
            Assert.Equal(SwiftCmdResult.OK, new PostalSortUSE().CheckAsog(options, ref errmsg));

            options.RoyalMail.Mailmark.ASOGcustomerRef = "Smith, J";
            // The comma in the customer reference makes the check fail, and errmsg names the
            // offending field.
            Assert.Equal(SwiftCmdResult.InvalidAsogSetting, new PostalSortUSE().CheckAsog(options, ref errmsg));
            Assert.Contains("customer reference", errmsg);
        }

        [Fact]
        public void USESort_SortsByKeyAllocatesBagsAndWritesOutputs()
        {
            var sort = new USESort<USEMailSortItem>();
            var events = new List<string>();
            sort.SettingUp += (s, e) => events.Add("SettingUp");
            sort.Added += (s, e) => events.Add("Added");
            sort.AddCompleted += (s, e) => events.Add("AddCompleted");
            sort.Preparing += (s, e) => events.Add("Preparing");
            sort.Sorting += (s, e) => events.Add("Sorting");
            sort.Allocating += (s, e) => events.Add("Allocating");
            sort.ExtraProcessingCompleted += (s, e) => events.Add("ExtraProcessingCompleted");
            // With two items per bag, the three 11111 items fill bags 1 and 2 and the 22222 item
            // starts bag 3.
            sort.Setup(new USEParams { ItemsPerBag = 2 });
            foreach (var item in Items<USEMailSortItem>())
            {
                // Add returns false for each of these items, and each one raises Added.
                Assert.False(sort.Add(item));
            }
            // The DSA item gets true and raises no Added event, and RecordsAdded stays at 4.
            Assert.True(sort.Add(new USEMailSortItemDSA()));
            sort.Prepare();

            // Setup, the four Adds and Prepare raise every event in this fixed order.
            Assert.Equal(new[] { "SettingUp", "Added", "Added", "Added", "Added", "AddCompleted", "Preparing", "Sorting", "Allocating", "ExtraProcessingCompleted" }, events);
            var read = sort.ReadAll().ToList();
            Assert.Equal(new[] { "1", "2", "3", "4" }, read.Select(i => i.URN));
            // Bag numbers follow sorted order: URNs 1 and 2 share bag 1, URN 3 overflows into bag
            // 2, and the new code puts URN 4 in bag 3.
            Assert.Equal(new[] { 1, 1, 2, 3 }, read.Select(i => i.BagNo));
            Assert.Equal(4, sort.RecordsAdded());

            string[] bags = File.ReadAllLines(sort.GenerateBagFile(dir, true));
            // Items per bag are 2, 1 and 1, matching the BagNo values above.
            Assert.Equal(new[] { "BagNo,BagId,Items,Seeds", "1,11111,2,0", "2,11111,1,0", "3,22222,1,0" }, bags);
            string[] listing = File.ReadAllLines(sort.GenerateCSVLineListing(dir, true));
            Assert.Equal(read[0].HeaderRecord(), listing[0]);
            // listing[3] is the third data row (URN 3). It starts with its address line and holds
            // the quoted town.
            Assert.StartsWith("Line 3,", listing[3]);
            Assert.Contains("\"Leeds, West\"", listing[3]);
            // The output stream carries the same lines as the listing file; only line endings are
            // normalised.
            Assert.Equal(listing, Text(sort.GetOutputStream()).TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')));
            Assert.Contains("Bags: 3", Text(sort.Report()));

            // Abort after a finished sort still sets the status to Aborted.
            sort.Abort();
            Assert.Equal(SortStatuses.Aborted, sort.SortStatus);
        }

        [Fact]
        public void UKMailSort_ProfilesZonalSplitAndWritesBagFileAndXml()
        {
            var sort = new USESortUKMail<USEMailSortItemDSA>();
            sort.Setup(new USEDSAParams { DSASplitType = USEDSAParams.DSASplitTypes.Zonal, DSAAccountNo = "ACC1" });
            Items<USEMailSortItemDSA>().ForEach(i => sort.Add(i));
            sort.Prepare();

            // Empty entries are removed, so indexes count only non-blank report lines.
            string[] report = Text(sort.DSAReport()).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("National,0,0,0,0", report[1]);
            Assert.Equal("Zonal,2,2,0,0", report[2]);
            // The first bag line is code 11111 with its three items in one bag, since these params
            // set no bag size.
            Assert.Equal("1,11111,11111,3,2,1,0,0,0,zonal,D1,AB", report[4]);
            string[] bagFile = File.ReadAllLines(sort.GenerateUKMailBagFile(dir, false, true));
            // The trailer gives 2 bags and 4 items, the totals of the two BAG lines.
            Assert.Equal(new[] { "HDR,ACC1,", "BAG,11111,1,11111,3,2,1,0,0,0", "BAG,22222,1,22222,1,0,0,1,0,0", "TRL,2,4" }, bagFile);
            var xml = System.Xml.Linq.XDocument.Load(sort.UKMailXml());
            Assert.Equal(4, xml.Descendants("Item").Count());
            sort.UKMailReport(Path.Combine(dir, "ukm.xml"), true);
            // The report file written with true holds no Item elements, unlike the four returned
            // by UKMailXml.
            Assert.Empty(System.Xml.Linq.XDocument.Load(Path.Combine(dir, "ukm.xml")).Descendants("Item"));
        }

        [Fact]
        public void WhistlSort_CodesAndFilesPerCode()
        {
            var sort = new USESortWhistl<USEMailSortItemDSA>();
            // Default params are enough; the four format codes come from the items' Zone and
            // DRUIndicator values.
            sort.Setup(new USEDSAParams());
            Items<USEMailSortItemDSA>().ForEach(i => sort.Add(i));
            sort.Prepare();

            Assert.Equal("NDA,NDB,NRA,NRC", sort.WhistlFileCodeGeneration());
            Assert.Equal(new[] { "NDA", "NDB", "NRA", "NRC" }, sort.WhistlFormatCodes());
            // One upload file is returned per code, each named after the given path with "_" and
            // the code appended.
            string[] uploads = sort.GenerateWhistlUploadFile(Path.Combine(dir, "up.csv"), true);
            Assert.Equal(4, uploads.Length);
            Assert.Equal("4,AB4 4XY,2,22222,D2,NRC", File.ReadAllLines(Path.Combine(dir, "up_NRC.csv"))[1]);
            // Per depot: D1 holds the three 11111 items in one bag and D2 the single 22222 item.
            Assert.Equal(new[] { "Depot,Bags,Items", "D1,1,3", "D2,1,1" }, File.ReadAllLines(sort.GenerateWhistlSecFile(Path.Combine(dir, "sec.csv"), false)[0]));
            Assert.Equal("NDA,1,1,10", File.ReadAllLines(sort.GenerateWhistlPRDFile(Path.Combine(dir, "prd.csv"), false)[0])[1]);
            // Two Bag elements, one for each mail sort code.
            Assert.Equal(2, System.Xml.Linq.XDocument.Load(sort.WhistlXML()).Descendants("Bag").Count());
        }

        [Fact]
        public void MailmarkDSASort_GemmaFileNumbersBarcodesFromStart()
        {
            var sort = new USESortUKMailMailmark<USEMailSortItemMailmarkDSA>();
            // Barcodes count up from StartingBarcodeValueNational, zero-padded to eight digits.
            sort.Setup(new USEDSAMailmarkParams { SCIDNational = "SC1", StartingBarcodeValueNational = 41 });
            Items<USEMailSortItemMailmarkDSA>().ForEach(i => sort.Add(i));
            sort.Prepare();

            string[] files = sort.GenerateGemmaFile(dir, true);
            Assert.Equal(files, sort.GetGemmaFileNames());
            // The first Gemma row is URN 1, which comes first after sorting, with barcode 41.
            Assert.Equal("00000041,SC1,AB1 1XY,,1,10", File.ReadAllLines(files[0])[1]);
            // Four items take barcodes 41 to 44, so the last sorted item gets 00000044.
            Assert.Equal("00000044", ((IUSESortDSAMailmark)sort).ReadAll().Last().MailmarkURN);
            sort.MailmarkReport(Path.Combine(dir, "mm.txt"));
            // MailmarkReport records the path it wrote to in MailmarkFilename.
            Assert.Equal(Path.Combine(dir, "mm.txt"), sort.MailmarkFilename);
            Assert.Contains("AB1 1,1", File.ReadAllLines(sort.MailmarkFilename));
        }

        [Fact]
        public void USEDSAMailmarkParams_ExcludedSSCsIsOneField()
        {
            var mailmarkParams = new USEDSAMailmarkParams();
            ((USEDSAParams)mailmarkParams).UKMailExcludedSSCs = new List<string> { "SSC1" };
            Assert.Equal(new[] { "SSC1" }, mailmarkParams.UKMailExcludedSSCs);
        }

        [Fact]
        public void Unsorted_BagsInInputOrderPerCategoryAndReports()
        {
            var unsorted = new USEUnsortedMailmark<USEMailSortItemMailmarkDSA>();
            // StartingBarcodeValue 7 and two items per bag. The second argument is a path inside
            // the test directory that is never created.
            unsorted.Setup(new USEMailmarkParams { SCID = "S9", StartingBarcodeValue = 7, ItemsPerBag = 2 }, Path.Combine(dir, "none"));
            var items = Items<USEMailSortItemMailmarkDSA>();
            // URN 3 is BFPO, and URN 5 has no code or address.
            items[1].BFPO = true;
            items.Add(new USEMailSortItemMailmarkDSA { URN = "5" });
            items.ForEach(i => Assert.True(unsorted.Add(i)));
            // A plain USEMailSortItem is refused, while every USEMailSortItemMailmarkDSA is taken.
            Assert.False(unsorted.Add(new USEMailSortItem()));
            unsorted.Prepare();

            // The unsorted runner keeps input order instead of ordering by key.
            Assert.Equal(new[] { "4", "3", "1", "2", "5" }, unsorted.ReadAll().Select(i => i.URN));
            // UK items 4 and 1 fill "UK 1" and item 2 opens "UK 2". The BFPO item has its own
            // numbering, and URN 5 gets no bag.
            Assert.Equal(new[] { "UK 1", "BFPO 1", "UK 1", "UK 2", "" }, unsorted.ReadAll().Select(i => i.BagId));
            string analysis = Text(unsorted.PlanningAnalysisReport());
            Assert.Contains("UK items: 3 in 2 bags", analysis);
            // URN 5 is the single reject, so the UK count is 3 items in 2 bags.
            Assert.Contains("Rejects: 1", analysis);
            unsorted.GenerateBagBreakdownFile(dir, true);
            // Bags are listed in the order they were first used.
            Assert.Equal(new[] { "BagId,Items", "UK 1,2", "BFPO 1,1", "UK 2,1" }, File.ReadAllLines(Path.Combine(dir, "BagBreakdown.csv")));
            // The trailer counts 3 bags and 4 items, leaving out the reject.
            Assert.Equal("TRL,3,4", File.ReadAllLines(unsorted.GenerateUKMailBagFile(dir, true, true, dir)).Last());
            // The first input item, URN 4, takes the starting barcode 7.
            Assert.Equal("00000007,S9,AB4 4XY,,UK 1", File.ReadAllLines(unsorted.GenerateGemmaFile(dir, true))[1]);
            unsorted.MailmarkReport(Path.Combine(dir, "mm.txt"));
            Assert.Equal(Path.Combine(dir, "mm.txt"), unsorted.MailmarkFilename);
            unsorted.Abort();
            Assert.Equal(SortStatuses.Aborted, unsorted.SortStatus);
        }

        [Fact]
        public void PipeStream_FifoAndBlockingLastRead()
        {
            using (var pipe = new PipeStream())
            {
                pipe.Write(new byte[] { 1, 2, 3 }, 0, 3);
                var buffer = new byte[8];
                // Read returns only what was asked for, and Length then reports the one byte still
                // unread.
                Assert.Equal(2, pipe.Read(buffer, 0, 2));
                Assert.Equal(new byte[] { 1, 2 }, buffer.Take(2));
                Assert.Equal(1, pipe.Length);

                // With this flag set, a Read asking for more than is buffered waits for the
                // writer.
                pipe.BlockLastReadBuffer = true;
                // The sleep makes the later Read start with only one byte buffered.
                var writer = new Thread(() => { Thread.Sleep(100); pipe.Write(new byte[] { 4, 5 }, 0, 2); });
                writer.Start();
                // The Read returns after the writer's two bytes arrive, giving 3, 4, 5 in the
                // order written.
                Assert.Equal(3, pipe.Read(buffer, 0, 3));
                Assert.Equal(new byte[] { 3, 4, 5 }, buffer.Take(3));
                writer.Join();
                // The pipe is read-only forward, so Seek throws.
                Assert.Throws<NotSupportedException>(() => pipe.Seek(0, SeekOrigin.Begin));
            }
        }

        [Fact]
        public void PriceTree_KeysValuesCountEnumerationAndRoundTrip()
        {
            var tree = new PriceTree { PropertyDecimal = 1.5m };
            tree["Letter"] = new PriceTree { PropertyString = "L" };
            tree[5] = new PriceTree { PropertyDecimal = 0.25m };
            tree["Large"] = new PriceTree();

            // The test expects Count to be 4 after three keyed children are added.
            Assert.Equal(4, tree.Count);
            // The string "5" and the int 5 are different keys, and a missing key returns null
            // instead of throwing.
            Assert.Null(tree["5"]);
            Assert.Null(tree[6]);
            // Enumeration gives string keys in insertion order before int keys, even though 5 was
            // added before "Large".
            Assert.Equal(new object[] { "Letter", "Large", 5 }, tree.Select(l => l.Key));
            var stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, tree);
            stream.Position = 0;
            // A protobuf-net round trip keeps both string-keyed and int-keyed children with their
            // values.
            var copy = ProtoBuf.Serializer.Deserialize<PriceTree>(stream);
            Assert.Equal("L", copy["Letter"].PropertyString);
            Assert.Equal(0.25m, copy[5].PropertyDecimal);
        }
    }
}
