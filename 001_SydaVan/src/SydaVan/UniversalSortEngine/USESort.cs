using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SydaVan.Core.Sort;
using SydaVan.UniversalSortEngine.Streams;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Base of the USE sorts: holds the added items, orders them by their sort keys, allocates them
    /// to bags and writes the outputs the IUSESort members name.
    /// </summary>
    public class USESort<T> : IUSESort, IDisposable where T : IUSEable, new()
    {
        /// <summary>
        /// File name appended to the path by GenerateBagFile when asked to
        /// </summary>
        public const string BagFileName = "BagFile.csv";

        /// <summary>
        /// File name appended to the path by GenerateCSVLineListing when asked to
        /// </summary>
        public const string LineListingFileName = "LineListing.csv";

        /// <summary>
        /// Delimiter of the CSV outputs
        /// </summary>
        protected const string Delimiter = ",";

        /// <summary>
        /// The items added, in sort order once Prepare has run
        /// </summary>
        protected readonly Sorter<T> MItems = new Sorter<T>();

        /// <summary>
        /// Parameters of the sort handed to Setup
        /// </summary>
        protected USEParams MUSEParams = new USEParams();

        /// <summary>
        /// Status of the sort
        /// </summary>
        protected SortStatuses MSortStatus;

        /// <summary>
        /// Name of the Mailmark file written by the sort
        /// </summary>
        protected string MMailmarkFilename;

        /// <summary>
        /// Set by Abort: Prepare does nothing more
        /// </summary>
        protected bool MAborted;

        public event StatusEventHandler SettingUp;
        public event StatusEventHandler SetUpCompleted;
        public event StatusEventHandler Aborted;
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

        public SortStatuses SortStatus => MSortStatus;

        public string MailmarkFilename => MMailmarkFilename;

        /// <summary>
        /// Number of seed items in the sort
        /// </summary>
        public int UsedSeeds => MItems.Where(i => i.Seed).Count();

        /// <summary>
        /// The bags of the sort in bag order, each with its items in sort order
        /// </summary>
        protected IEnumerable<IGrouping<int, T>> Bags => MItems.GroupBy(i => i.BagNo).OrderBy(g => g.Key);

        public virtual void Setup(USEParams useparams)
        {
            SettingUp?.Invoke(this, "Setting up the sort");
            MUSEParams = useparams ?? new USEParams();
            MItems.Clear();
            MAborted = false;
            MSortStatus = SortStatuses.OK;
            SetUpCompleted?.Invoke(this, "Sort set up");
        }

        /// <summary>
        /// Adds an item to the sort collection
        /// </summary>
        /// <returns>True if adding the item threw an exception</returns>
        public virtual bool Add(IUSEable item)
        {
            try
            {
                MItems.Add((T)item);
            }
            catch (InvalidCastException)
            {
                return true;
            }
            Added?.Invoke(this, new USEEventArgs(item, MItems.Count));
            return false;
        }

        /// <summary>
        /// Ends adding, orders the items by their sort keys, allocates them to bags and runs the
        /// carrier's extra processing, raising each stage's events in turn.
        /// </summary>
        public virtual void Prepare()
        {
            if (MAborted)
            {
                return;
            }
            AddCompleted?.Invoke(this, MItems.Count + " items added");
            Preparing?.Invoke(this, "Preparing the items");
            if (MItems.Count == 0)
            {
                MSortStatus = SortStatuses.NoInputFiles;
            }
            PrepareCompleted?.Invoke(this, "Items prepared");

            Sorting?.Invoke(this, "Sorting the items");
            MItems.Sort(new SortHelper());
            SortCompleted?.Invoke(this, "Items sorted");

            Allocating?.Invoke(this, new USEEventArgs(null, MItems.Count));
            Allocate();
            AllocateCompleted?.Invoke(this, new USEEventArgs(null, Bags.Count()));

            ExtraProcessing?.Invoke(this, "Extra processing");
            ExtraProcess();
            ExtraProcessingCompleted?.Invoke(this, "Extra processing completed");
        }

        /// <summary>
        /// Allocates the sorted items to bags: a new bag starts where the mailsort code changes or
        /// the bag holds ItemsPerBag items.
        /// </summary>
        protected virtual void Allocate()
        {
            int bagNo = 0;
            int inBag = 0;
            string lastCode = null;
            foreach (T item in MItems)
            {
                string code = item.UsedMailSortCode ?? item.OriginalMailSortCode ?? "";
                bool sscBreak = code != lastCode;
                if (sscBreak || (MUSEParams.ItemsPerBag > 0 && inBag == MUSEParams.ItemsPerBag))
                {
                    bagNo++;
                    inBag = 0;
                }
                item.BagNo = bagNo;
                item.BagId = code;
                item.BagBreak = inBag == 0 ? "Y" : "";
                item.SSCBreak = sscBreak ? "Y" : "";
                item.Sorted = true;
                inBag++;
                lastCode = code;
            }
        }

        /// <summary>
        /// Carrier work done after allocation; the base sort has none.
        /// </summary>
        protected virtual void ExtraProcess()
        {
        }

        /// <summary>
        /// The sorted items as CSV (header record and one record per item)
        /// </summary>
        public virtual Stream GetOutputStream()
        {
            var output = new MemoryStream();
            WriteItems(new StreamWriter(output, Encoding.UTF8, 1024, true));
            output.Position = 0;
            return output;
        }

        /// <summary>
        /// A text report of the sort: status, item, seed and bag counts and a line per bag
        /// </summary>
        public virtual Stream Report()
        {
            ReportCreating?.Invoke(this, "Creating the report");
            var report = new MemoryStream();
            using (var writer = new StreamWriter(report, Encoding.UTF8, 1024, true))
            {
                writer.WriteLine("Status: " + MSortStatus);
                writer.WriteLine("Items: " + MItems.Count);
                writer.WriteLine("Seeds: " + UsedSeeds);
                writer.WriteLine("Bags: " + Bags.Count());
                foreach (var bag in Bags)
                {
                    writer.WriteLine("Bag " + bag.Key + " " + bag.First().BagId + ": " + bag.Count() + " items");
                }
            }
            report.Position = 0;
            ReportCreated?.Invoke(this, "Report created");
            return report;
        }

        public virtual void Abort()
        {
            MAborted = true;
            MSortStatus = SortStatuses.Aborted;
            Aborted?.Invoke(this, "Sort aborted");
        }

        public int RecordsAdded()
        {
            return MItems.Count;
        }

        /// <summary>
        /// All the items in their current order, raising ReadItem for each
        /// </summary>
        public IEnumerable<IUSEable> ReadAll()
        {
            Reading?.Invoke(this, "Reading the items");
            var items = new List<IUSEable>();
            foreach (T item in MItems)
            {
                items.Add(item);
                ReadItem?.Invoke(this, new USEEventArgs(item, items.Count));
            }
            ReadCompleted?.Invoke(this, items.Count + " items read");
            return items;
        }

        public virtual void Dispose()
        {
            MItems.Clear();
        }

        /// <summary>
        /// Writes a line per bag (bag number, bag id, items, seeds)
        /// </summary>
        /// <returns>The name of the file written</returns>
        public virtual string GenerateBagFile(string path, bool appendDefaultFilename)
        {
            string file = appendDefaultFilename ? Path.Combine(path, BagFileName) : path;
            using (var writer = new StreamWriter(file))
            {
                writer.WriteLine("BagNo,BagId,Items,Seeds");
                foreach (var bag in Bags)
                {
                    writer.WriteLine(bag.Key + Delimiter + bag.First().BagId + Delimiter + bag.Count() + Delimiter + bag.Count(i => i.Seed));
                }
            }
            return file;
        }

        /// <summary>
        /// Writes the sorted items as a CSV line listing
        /// </summary>
        /// <returns>The name of the file written</returns>
        public virtual string GenerateCSVLineListing(string path, bool appendDefaultFilename)
        {
            string file = appendDefaultFilename ? Path.Combine(path, LineListingFileName) : path;
            WriteItems(new StreamWriter(file));
            return file;
        }

        /// <summary>
        /// Writes the header and the items through the item converter, then closes the writer
        /// </summary>
        protected void WriteItems(StreamWriter writer)
        {
            using (writer)
            {
                int addLines = MItems.Select(i => i.AddLines?.Length ?? 0).DefaultIfEmpty(0).Max();
                var converter = new USEMailSortItemConverter(addLines);
                converter.AttachCSVWriter(writer);
                bool first = true;
                foreach (T item in MItems)
                {
                    if (first)
                    {
                        converter.WriteHeader(item, Delimiter);
                        first = false;
                    }
                    converter.WriteFields(item, Delimiter);
                }
            }
        }
    }
}
