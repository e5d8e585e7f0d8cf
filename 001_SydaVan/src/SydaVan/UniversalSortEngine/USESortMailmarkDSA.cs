/*
 * Adds Mailmark outputs to the DSA sort: a per-sector report and Gemma e-manifest files with
 * numbered barcode URNs. MailmarkReport counts the items in MItems by postcode sector and bags in
 * MDSABags by split indicator, then writes a text report. GenerateGemmaFile numbers the items from
 * the parameters' starting value for the national or zonal split, writing each URN back onto its
 * item. It stores the file name and the next unused URN in that split's fields. GetGemmaFileNames
 * then gathers whichever of the four stored names are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using SydaVan.Core.MailSort.Lookups;
using SydaVan.UniversalSortEngine.Streams;
using SydaVan.Core.Sort;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// T must be a Mailmark DSA item with a parameterless constructor, which lets the explicit
    /// ReadAll below cast every item to IUSEableMailmarkDSA.
    /// </summary>
    public class USESortMailmarkDSA<T> : USESortDSA<T>, IUSESortDSAMailmark where T : IUSEableMailmarkDSA, new()
    {
        protected bool wasMan;
        protected bool was70;
        public string MGemmaNameNational;
        public string MGemmaNameZonal;
        public string MGemmaNameManual1400;
        public string MGemmaNameManual70;
        protected int _barcodeUrnNational;
        protected int _barcodeUrnZonal;
        protected string lastTempZonal;
        protected string _sapCode;
        protected System.IO.Stream MMailmarkReportN;
        protected System.IO.Stream MMailmarkReportZ;
        protected Dictionary<string, int> _sectorCounts;
        protected int _directBags;
        protected int _zonalBags;

        protected bool _secondRun;

        /// <summary>
        /// The Mailmark DSA items of the sort
        /// </summary>
        IEnumerable<IUSEableMailmarkDSA> IUSESortDSAMailmark.ReadAll()
        {
            // The unqualified ReadAll is the inherited one; the cast cannot fail, because the
            // constraint makes every T an IUSEableMailmarkDSA.
            return ReadAll().Cast<IUSEableMailmarkDSA>();
        }

        /// <summary>
        /// Writes the Mailmark report to the path: item and bag counts of the split, then the
        /// item count per postcode sector
        /// </summary>
        public void MailmarkReport(string path, bool splitSort = false, bool splitZonal = false, bool high = false)
        {
            // The dictionary is rebuilt on each call, so repeated reports do not add to earlier
            // counts.
            _sectorCounts = new Dictionary<string, int>();
            foreach (T item in MItems)
            {
                // The sector is the outward code plus the first incode character: "AB1" with "2CD"
                // gives "AB1 2". With a null incode Math.Min gives 0, so Substring takes nothing
                // and Trim leaves "AB1". When both codes are null the key is "".
                string sector = ((item.OutCode ?? "") + " " + (item.Incode ?? "").Substring(0, Math.Min(1, (item.Incode ?? "").Length))).Trim();
                int count;
                // TryGetValue sets count to 0 for a sector not seen yet, so the first item stores
                // 1.
                _sectorCounts.TryGetValue(sector, out count);
                _sectorCounts[sector] = count + 1;
            }
            // When splitSort is set, the caller's splitZonal chooses the split; otherwise
            // ZonalSplit does.
            bool zonal = splitSort ? splitZonal : ZonalSplit;
            _directBags = MDSABags.Count(b => b.Value.SplitIndicator == DSABag.SplitIndcators.national);
            _zonalBags = MDSABags.Count(b => b.Value.SplitIndicator == DSABag.SplitIndcators.zonal);
            using (var writer = new StreamWriter(path))
            {
                writer.WriteLine("Mailmark " + (zonal ? "Zonal" : "National") + (high ? " (high level)" : ""));
                writer.WriteLine("Items: " + MItems.Count);
                // Both bag counts are taken, but only the one for the chosen split is printed.
                writer.WriteLine("Bags: " + (zonal ? _zonalBags : _directBags));
                // Sectors are written in ascending key order under the default string comparer.
                foreach (var sector in _sectorCounts.OrderBy(c => c.Key))
                {
                    writer.WriteLine(sector.Key + "," + sector.Value);
                }
            }
            // The last report path is kept in MMailmarkFilename.
            MMailmarkFilename = path;
        }

        /// <summary>
        /// Writes the Gemma (Mailmark e-manifest) file of the split: a line per item with its
        /// barcode URN, numbered on from the parameters' starting value for the split
        /// </summary>
        /// <returns>The names of the files written</returns>
        public string[] GenerateGemmaFile(string path, bool appendDefaultFilename, bool appendDateTime = false)
        {
            // Unlike MailmarkReport, the split here always follows ZonalSplit.
            bool zonal = ZonalSplit;
            // If the parameters are not USEDSAMailmarkParams, mailmark is null: numbering then
            // starts at 0 and the SCID column is empty.
            var mailmark = MUSEParams as USEDSAMailmarkParams;
            string file = path;
            if (appendDefaultFilename)
            {
                file = Path.Combine(path, "Gemma" + (zonal ? "Zonal" : "National")
                    + (appendDateTime ? "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") : "") + ".csv");
            }
            // The conditional binds loosest, so each branch applies its own ?? 0. Numbering
            // restarts from the parameters on each call; the _barcodeUrn fields are written below,
            // not read here.
            int urn = zonal ? mailmark?.StartingBarcodeValueZonal ?? 0 : mailmark?.StartingBarcodeValueNational ?? 0;
            string scid = zonal ? mailmark?.SCIDZonal : mailmark?.SCIDNational;
            using (var writer = new StreamWriter(file))
            {
                writer.WriteLine("MailmarkURN,SCID,Postcode,DPS,BagNo,Weight");
                foreach (T item in MItems)
                {
                    // Post-increment gives this item the current value. "D8" pads to eight digits,
                    // so 42 becomes "00000042", and values above 99999999 simply get more digits.
                    item.MailmarkURN = (urn++).ToString("D8");
                    // The fields are joined with commas as they are, without quoting.
                    writer.WriteLine(string.Join(",", item.MailmarkURN, scid, ((item.OutCode ?? "") + " " + (item.Incode ?? "")).Trim(), item.DPS, item.BagNo, item.Weight));
                }
            }
            // The next unused URN and the file name are stored in the fields for the split that
            // was written.
            if (zonal)
            {
                _barcodeUrnZonal = urn;
                MGemmaNameZonal = file;
            }
            else
            {
                _barcodeUrnNational = urn;
                MGemmaNameNational = file;
            }
            return new[] { file };
        }

        /// <summary>
        /// The Gemma files written so far
        /// </summary>
        public string[] GetGemmaFileNames()
        {
            // The order is national, zonal, manual 1400, manual 70, with unset names dropped.
            return new[] { MGemmaNameNational, MGemmaNameZonal, MGemmaNameManual1400, MGemmaNameManual70 }.Where(n => n != null).ToArray();
        }
        //inner items class
        public class MailmarkItem
        {
            public string MailmarkItemID { get; set; }

            public string MailmarkPostcode { get; set; }

            public string MailmarkDPS { get; set; }

            public string MailmarkZone { get; set; }

            public string MailmarkBag { get; set; }

            public bool MailmarkSplitItem { get; set; }
        }
    }
}
