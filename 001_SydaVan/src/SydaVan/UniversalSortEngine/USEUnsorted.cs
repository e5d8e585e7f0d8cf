/*
 * Runs the unsorted mail process: items are kept in the order the Sorter enumerates them, and only
 * bags are allocated. The calls go Setup, then Add for each item, then Prepare, and after that the
 * reports, output stream and bag files. Setup resets the parameters, counters and item store. Add
 * checks the item type, fills a missing URN, tallies the item's category and stores it. Prepare
 * fills MBags and MBagIDs, which every report and file reads. USEUnsortedMailmark adds loading of
 * the DSA code lookup, a Mailmark report, and Gemma files whose URN numbering carries on from one
 * call to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SydaVan.Core.MailSort.Lookups;
using SydaVan.Core.Sort;
using SydaVan.UniversalSortEngine.Streams;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Add refuses any item that is not a T, so MDataSorter holds only T items.
    /// </summary>
    public abstract class USEUnsorted<T> : IDisposable, IUSEUnsorted where T : IUSEable, new()
    {
        /// <summary>
        /// Dispose deletes the file at this path if a name is set and the file exists.
        /// </summary>
        protected string _tempDumpFileName;

        // ----- Events -----------------------------------------------------------------------------------------------
        public event StatusEventHandler SettingUp;

        public event StatusEventHandler SetUpCompleted;

        public event StatusEventHandler Aborted;

        /// <summary>
        /// Added is raised after each accepted item, with the running total as its count.
        /// </summary>
        public event AddEventHandler Added;

        public event StatusEventHandler AddCompleted;

        public event StatusEventHandler Preparing;

        public event StatusEventHandler PrepareCompleted;

        public event StatusEventHandler Sorting;

        public event StatusEventHandler SortCompleted;

        public event AllocateEventHandler Allocating;

        public event AllocateEventHandler AllocateCompleted;

        public event StatusEventHandler ExtraProcessing;

        public event StatusEventHandler ExtraProcessingCompleted;

        public event StatusEventHandler Reading;

        public event ReadEventHandler ReadItem;

        public event StatusEventHandler ReadCompleted;

        public event StatusEventHandler ReportCreating;

        public event StatusEventHandler ReportCreated;

        // ----- Public properties ------------------------------------------------------------------------------------

        public string InputDelimiter { get; set; }

        public string OutputDelimiter { get; set; }

        public int NumberOfAddressLines { get; set; }

        /// <summary>
        /// The status is OK after Setup, NoInputFiles after a Prepare with no items added, and
        /// Aborted after Abort.
        /// </summary>
        public SortStatuses SortStatus => MSortStatus;

        public string MailmarkFilename => MMailmarkFilename;

        //protected
        protected SydaVan.Core.Sort.Sorter<T> MDataSorter;

        protected DSACodes MDSACodeLup;

        protected System.IO.Stream MDataDump;

        protected int MEndofSection;

        protected int MCurrentSection;

        protected string MMailmarkFilename;

        protected int MDPSFull;

        protected int MDPSDefault;

        protected int MDPSRejects;

        protected string _tempFileLocationPath;

        protected string _tempPath;

        protected FileStream _fsMailmark;

        protected List<string> _mailmarkFiles;

        protected StreamWriter _swMailmark;

        protected string _tempMMFileName;

        protected USEParams MUSEParams;

        internal SortHelper _sortHelper;

        protected int _barcodeURN;

        protected int MItemsPerBag;

        protected int[] MLastBagItems;

        protected int MUKBags;

        protected int MInternationalBags;

        protected int MBFPOBags;

        protected int MTotalInternationals;

        protected int MTotalBFPO;

        protected int MTotalUK;

        protected int MTotalRejects;

        protected int MTotalItems;

        /// <summary>
        /// Bag ids are held in creation order; an item's BagNo is its bag's 1-based position in
        /// this list.
        /// </summary>
        protected readonly List<string> MBagIDs = new List<string>();

        protected int MCurrentBag;

        protected string MCurrentBagID;

        protected int MThisBagItems;

        protected bool MAborted;

        /// <summary>
        /// MBags maps a bag id to its item count; MBagType maps a category to the number of bags
        /// opened for it.
        /// </summary>
        protected Dictionary<string, int> MBags;

        protected Dictionary<string, int> MBagType;

        protected readonly Dictionary<string, int> FlagTemp;

        protected System.IO.Stream MReport;

        protected SortStatuses MSortStatus;

        protected readonly string DSACodePath;

        protected byte[] _swishZoneSearchBytes;

        protected byte[] _newLineBytes;

        protected byte[] _encodingDetect;

        protected byte[] _fsFieldTable;

        protected byte[] _fsUSDelimiter;

        protected byte[] _fsRecordTerminator;

        protected int PostCodeAcc;

        public int TempBags;

        //private
        private readonly Dictionary<string, string> _codeLookup;

        private readonly Random _random;

        private SydaVan.UniversalSortEngine.Streams.IUSEItemConverter _itemConverter;


        private string _lastValue;

        internal bool _hasRun;
        /// <summary>
        /// Counts accepted items and supplies a fallback URN.
        /// </summary>
        protected int itemOrder;

        /// <summary>
        /// Bag category of an item: rejects have no outward code
        /// </summary>
        protected static string BagTypeOf(IUSEable item)
        {
            // The checks run in order: BFPO wins over Overseas, and either wins over an empty
            // outward code. A BFPO item with no outward code is therefore still BFPO, not a
            // reject.
            return item.BFPO ? "BFPO" : item.Overseas ? "International" : string.IsNullOrEmpty(item.OutCode) ? "Reject" : "UK";
        }

        public virtual void Setup(USEParams useparams)
        {
            SettingUp?.Invoke(this, "Setting up the unsorted process");
            // Null parameters are replaced by defaults. The new Sorter drops items added before
            // this call.
            MUSEParams = useparams ?? new USEParams();
            MItemsPerBag = MUSEParams.ItemsPerBag;
            MDataSorter = new Sorter<T>();
            MBags = new Dictionary<string, int>();
            MBagType = new Dictionary<string, int>();
            MTotalUK = MTotalInternationals = MTotalBFPO = MTotalRejects = MTotalItems = itemOrder = 0;
            MAborted = false;
            MSortStatus = SortStatuses.OK;
            SetUpCompleted?.Invoke(this, "Unsorted process set up");
        }

        /// <summary>
        /// Adds an item in input order and counts it as UK, international, BFPO or reject
        /// </summary>
        /// <returns>True when the item was added</returns>
        public virtual bool Add(IUSEable item)
        {
            // The type test is also false for null, so a null item returns false without throwing.
            if (!(item is T))
            {
                return false;
            }
            itemOrder++;
            // A missing URN becomes the item's position among accepted items: the third accepted
            // item with no URN gets "3".
            if (string.IsNullOrEmpty(item.URN))
            {
                item.URN = itemOrder.ToString();
            }
            // This uses the same BagTypeOf as Prepare, so these totals match the bag allocation.
            switch (BagTypeOf(item))
            {
                case "BFPO": MTotalBFPO++; break;
                case "International": MTotalInternationals++; break;
                case "Reject": MTotalRejects++; break;
                default: MTotalUK++; break;
            }
            MTotalItems++;
            MDataSorter.Add((T)item);
            Added?.Invoke(this, new USEEventArgs(item, MTotalItems));
            return true;
        }

        /// <summary>
        /// Allocates the items, in input order, to bags of their category (UK, international,
        /// BFPO) of at most ItemsPerBag items; rejects go in no bag
        /// </summary>
        public virtual void Prepare()
        {
            // After Abort, Prepare returns at once and the bags from any earlier run stay as they
            // were.
            if (MAborted)
            {
                return;
            }
            AddCompleted?.Invoke(this, MTotalItems + " items added");
            Preparing?.Invoke(this, "Preparing the items");
            // With no items the status is set, but allocation still runs and simply produces no
            // bags.
            if (MTotalItems == 0)
            {
                MSortStatus = SortStatuses.NoInputFiles;
            }
            PrepareCompleted?.Invoke(this, "Items prepared");
            Allocating?.Invoke(this, new USEEventArgs(null, MTotalItems));
            // Clearing the bag state first lets Prepare run again without adding to earlier bags.
            MBags.Clear();
            MBagType.Clear();
            MBagIDs.Clear();
            // Holds the bag currently being filled for each category.
            var open = new Dictionary<string, string>();
            MCurrentBag = 0;
            foreach (T item in MDataSorter)
            {
                string type = BagTypeOf(item);
                if (type == "Reject")
                {
                    // Rejects get BagNo 0, which the Gemma file filters out.
                    item.BagNo = 0;
                    item.BagId = "";
                    continue;
                }
                string bagId;
                // A new bag opens when the category has none or its bag is full. An ItemsPerBag of
                // 0 or less means no limit, so each category gets one bag. With a limit of 2, five
                // UK items fill "UK 1" with 2, "UK 2" with 2 and "UK 3" with 1.
                if (!open.TryGetValue(type, out bagId) || (MItemsPerBag > 0 && MBags[bagId] == MItemsPerBag))
                {
                    int count;
                    MBagType.TryGetValue(type, out count);
                    MBagType[type] = ++count;
                    bagId = type + " " + count;
                    open[type] = bagId;
                    MBags[bagId] = 0;
                    MBagIDs.Add(bagId);
                    // Only the first item of each bag has BagBreak set to "Y".
                    item.BagBreak = "Y";
                }
                MBags[bagId]++;
                // BagNo numbers bags across all categories: if "UK 1" opens first and
                // "International 1" second, the international items get BagNo 2.
                item.BagNo = MBagIDs.IndexOf(bagId) + 1;
                item.BagId = bagId;
            }
            // TryGetValue leaves 0 for a category that opened no bag.
            MBagType.TryGetValue("UK", out MUKBags);
            MBagType.TryGetValue("International", out MInternationalBags);
            MBagType.TryGetValue("BFPO", out MBFPOBags);
            // Holds the item count of the last bag in UK, International, BFPO order, or 0 if that
            // category has no bag. In the five-item example UK gives 1.
            MLastBagItems = new[] { "UK", "International", "BFPO" }
                .Select(t => open.ContainsKey(t) ? MBags[open[t]] : 0).ToArray();
            MCurrentBag = MBagIDs.Count;
            AllocateCompleted?.Invoke(this, new USEEventArgs(null, MBagIDs.Count));
        }

        /// <summary>
        /// The items as delimited text (header record and one record per item) in input order
        /// </summary>
        public Stream GetOutputStream()
        {
            // The writer is created with leaveOpen true, so disposing it leaves the MemoryStream
            // open; the stream is rewound for the caller, who owns it.
            var output = new MemoryStream();
            using (var writer = new StreamWriter(output, System.Text.Encoding.UTF8, 1024, true))
            {
                string delim = OutputDelimiter ?? ",";
                // A new converter is made on each call, so a change to NumberOfAddressLines takes
                // effect.
                _itemConverter = new USEMailSortItemConverter(NumberOfAddressLines);
                _itemConverter.AttachCSVWriter(writer);
                bool first = true;
                foreach (T item in MDataSorter)
                {
                    // The header comes from the first item, so with no items nothing is written.
                    if (first)
                    {
                        _itemConverter.WriteHeader(item, delim);
                        first = false;
                    }
                    _itemConverter.WriteFields(item, delim);
                }
            }
            output.Position = 0;
            return output;
        }

        /// <summary>
        /// Text report of the totals and the bags per category
        /// </summary>
        public Stream PlanningAnalysisReport()
        {
            ReportCreating?.Invoke(this, "Creating the planning analysis");
            // The report is also kept in MReport, so each call replaces it. Bag counts are those
            // of the last Prepare, and 0 before any Prepare.
            MReport = new MemoryStream();
            using (var writer = new StreamWriter(MReport, System.Text.Encoding.UTF8, 1024, true))
            {
                writer.WriteLine("Total items: " + MTotalItems);
                writer.WriteLine("UK items: " + MTotalUK + " in " + MUKBags + " bags");
                writer.WriteLine("International items: " + MTotalInternationals + " in " + MInternationalBags + " bags");
                writer.WriteLine("BFPO items: " + MTotalBFPO + " in " + MBFPOBags + " bags");
                writer.WriteLine("Rejects: " + MTotalRejects);
            }
            MReport.Position = 0;
            ReportCreated?.Invoke(this, "Planning analysis created");
            return MReport;
        }

        /// <summary>
        /// Text report of the items in each bag
        /// </summary>
        public Stream BagBreakdownReport()
        {
            // One line is written per bag, in creation order.
            var report = new MemoryStream();
            using (var writer = new StreamWriter(report, System.Text.Encoding.UTF8, 1024, true))
            {
                foreach (string bagId in MBagIDs)
                {
                    writer.WriteLine(bagId + ": " + MBags[bagId] + " items");
                }
            }
            report.Position = 0;
            return report;
        }

        public void Abort()
        {
            // Abort only sets flags and raises the event; Prepare is where the flag is checked.
            MAborted = true;
            MSortStatus = SortStatuses.Aborted;
            Aborted?.Invoke(this, "Unsorted process aborted");
        }

        public int RecordsAdded()
        {
            return MTotalItems;
        }

        /// <summary>
        /// All the items in input order, raising ReadItem for each
        /// </summary>
        public IEnumerable<IUSEable> ReadAll()
        {
            Reading?.Invoke(this, "Reading the items");
            // The items are collected into a list rather than yielded, so every ReadItem event and
            // ReadCompleted fire before the caller gets the result.
            var items = new List<IUSEable>();
            foreach (T item in MDataSorter)
            {
                items.Add(item);
                ReadItem?.Invoke(this, new USEEventArgs(item, items.Count));
            }
            ReadCompleted?.Invoke(this, items.Count + " items read");
            return items;
        }

        /// <summary>
        /// Closes the streams and writers and deletes the temporary dump
        /// </summary>
        public void Dispose()
        {
            // The writer is disposed before the file stream beneath it.
            _swMailmark?.Dispose();
            _fsMailmark?.Dispose();
            MDataDump?.Dispose();
            if (!string.IsNullOrEmpty(_tempDumpFileName) && File.Exists(_tempDumpFileName))
            {
                File.Delete(_tempDumpFileName);
            }
        }

        /// <summary>
        /// Writes the UK Mail bag file: header, a line per bag (with its category unless simple), trailer
        /// </summary>
        /// <returns>Filename of the generated bagfile</returns>
        public string GenerateUKMailBagFile(string path, bool simple, bool appendDefaultFilename, string resourcePath)
        {
            // HDR carries MTotalItems, which counts rejects, while TRL sums the bag counts, which
            // do not. Three UK items and one reject with a limit of 2 give HDR,4 then BAG,UK
            // 1,2,UK and BAG,UK 2,1,UK, then TRL,2,3.
            string file = appendDefaultFilename ? Path.Combine(path, "UKMailBagFile.csv") : path;
            using (var writer = new StreamWriter(file))
            {
                writer.WriteLine("HDR," + MTotalItems);
                foreach (string bagId in MBagIDs)
                {
                    // The category is the text of the bag id before its first space.
                    writer.WriteLine("BAG," + bagId + "," + MBags[bagId] + (simple ? "" : "," + bagId.Split(' ')[0]));
                }
                writer.WriteLine("TRL," + MBagIDs.Count + "," + MBags.Values.Sum());
            }
            return file;
        }

        /// <summary>
        /// Writes the bag breakdown (bag id, items) as CSV
        /// </summary>
        public void GenerateBagBreakdownFile(string outputPath, bool appenddefaultfilename)
        {
            string file = appenddefaultfilename ? Path.Combine(outputPath, "BagBreakdown.csv") : outputPath;
            // One header line is followed by one "id,count" line per bag, in creation order.
            File.WriteAllLines(file, new[] { "BagId,Items" }.Concat(MBagIDs.Select(b => b + "," + MBags[b])));
        }
    }

    /// <summary>
    /// Adds Mailmark outputs to the unsorted process for items that implement IUSEableMailmarkDSA.
    /// </summary>
    public class USEUnsortedMailmark<T> : USEUnsorted<T>, IUSEUnsortedMailmark where T : IUSEableMailmarkDSA, new()
    {
        public string MGemmaNameNational;

        public string MGemmaNameZonal;

        //private otherstuff
        private int _itemCounter;

        private string _currentCode;

        private SydaVan.Core.MailSort.Lookups.IMailSortCodeLookup _mailSortCodeLookup;

        protected System.IO.Stream MMailmarkReport;

        protected List<string> tempsToDelete;

        /// <summary>
        /// Numbers the default Gemma file names for each instance: Gemma1.csv, Gemma2.csv and so
        /// on.
        /// </summary>
        private int _fileCounter;

        /// <summary>
        /// Sets up the process; a resource path naming a file is read as the DSA code stream
        /// </summary>
        public void Setup(USEParams useparams, string ResourcePath)
        {
            // This resolves to the base Setup(USEParams). The file list is recreated, so names
            // from an earlier run are forgotten; if no file exists at the path, MDSACodeLup is
            // left as it was.
            Setup(useparams);
            _mailmarkFiles = new List<string>();
            if (File.Exists(ResourcePath))
            {
                OpenDSACodeStream(ResourcePath);
            }
        }

        /// <summary>
        /// Reads the DSA code lookup (protobuf) from the file
        /// </summary>
        public void OpenDSACodeStream(string dsaCodePath)
        {
            using (var stream = File.OpenRead(dsaCodePath))
            {
                // The whole file is read as one DSACodes message, and the using block closes the
                // file afterwards.
                MDSACodeLup = ProtoBuf.Serializer.Deserialize<DSACodes>(stream);
            }
        }

        /// <summary>
        /// Writes the Mailmark report (totals and the items per bag) to the path
        /// </summary>
        public void MailmarkReport(string path)
        {
            // Bag lines come from the last Prepare.
            using (var writer = new StreamWriter(path))
            {
                writer.WriteLine("Mailmark items: " + MTotalItems);
                writer.WriteLine("Rejects: " + MTotalRejects);
                foreach (string bagId in MBagIDs)
                {
                    writer.WriteLine(bagId + "," + MBags[bagId]);
                }
            }
            MMailmarkFilename = path;
        }

        /// <summary>
        /// Writes a Gemma (Mailmark e-manifest) file: a line per bagged item with its barcode URN
        /// numbered on from the parameters' starting value
        /// </summary>
        /// <returns>The name of the file written</returns>
        public string GenerateGemmaFile(string path, bool appendDefaultFilename, bool appendDateTime = false)
        {
            var mailmark = MUSEParams as USEMailmarkParams;
            string file = appendDefaultFilename
                ? Path.Combine(path, "Gemma" + (++_fileCounter) + (appendDateTime ? "_" + DateTime.Now.ToString("yyyyMMddHHmmss") : "") + ".csv")
                : path;
            // A zero _barcodeURN counts as unset: the first call seeds it from the parameters and
            // later calls carry on. With a start of 1000 and five bagged items, the first file
            // uses 1000 to 1004 and the next begins at 1005. Setup does not reset it.
            if (_barcodeURN == 0)
            {
                _barcodeURN = mailmark?.StartingBarcodeValue ?? 0;
            }
            using (var writer = new StreamWriter(file))
            {
                writer.WriteLine("MailmarkURN,SCID,Postcode,DPS,BagId");
                // Only bagged items get URNs; rejects have BagNo 0 after Prepare.
                foreach (T item in MDataSorter.Where(i => i.BagNo > 0))
                {
                    item.MailmarkURN = (_barcodeURN++).ToString("D8");
                    writer.WriteLine(string.Join(",", item.MailmarkURN, mailmark?.SCID, ((item.OutCode ?? "") + " " + (item.Incode ?? "")).Trim(), item.DPS, item.BagId));
                }
            }
            // MGemmaNameNational holds only the latest file; every name is added to
            // _mailmarkFiles.
            MGemmaNameNational = file;
            (_mailmarkFiles ?? (_mailmarkFiles = new List<string>())).Add(file);
            return file;
        }

        /// <summary>
        /// The Gemma files written so far
        /// </summary>
        public string[] GetGemmaFileNames()
        {
            // Returns an empty array when no Gemma file has been written.
            return (_mailmarkFiles ?? new List<string>()).ToArray();
        }

        /// <summary>
        /// The Mailmark DSA items in input order
        /// </summary>
        IEnumerable<IUSEableMailmarkDSA> IUSEUnsortedMailmark.ReadAll()
        {
            return ReadAll().Cast<IUSEableMailmarkDSA>();
        }

        //inner items class
        public class MailmarkItem
        {
            public string MailmarkItemID { get; set; }

            public string MailmarkPostcode { get; set; }

            public string MailmarkDPS { get; set; }

            public string MailmarkZone { get; set; }

            public string MailmarkBag { get; set; }
        }
    }
}
