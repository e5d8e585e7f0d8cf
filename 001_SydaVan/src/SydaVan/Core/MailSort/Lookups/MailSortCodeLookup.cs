using System.Collections.Generic;
using System.Diagnostics;

namespace SydaVan.Core.MailSort.Lookups
{
    [ProtoBuf.ProtoContract]
    public class MailSortCodeLookup : IMailSortCodeLookup
    {
        /// <summary>
        /// One set of keyed tables; the lookup below holds six of them under members 1 to 6, each
        /// of which may be absent and so stay null after loading.
        /// </summary>
        [ProtoBuf.ProtoContract]
        internal class LookupTables
        {
            [ProtoBuf.ProtoMember(1)]
            internal Dictionary<string, SortEntry> sortEntries;
            [ProtoBuf.ProtoMember(2)]
            internal Dictionary<string, CodePairEntry> codePairEntries;
            [ProtoBuf.ProtoMember(3)]
            internal Dictionary<string, CodeTripleEntry> codeTripleEntries;
            [ProtoBuf.ProtoMember(4)]
            internal Dictionary<string, NamePairEntry> namePairEntries;
            /// <summary>
            /// Keyed by a single character, unlike the other tables, which are keyed by string.
            /// </summary>
            [ProtoBuf.ProtoMember(5)]
            internal Dictionary<char, CharCodeEntry> charCodeEntries;
            [ProtoBuf.ProtoMember(6)]
            internal Dictionary<string, CharTextEntry> charTextEntries;
            [ProtoBuf.ProtoMember(7)]
            internal Dictionary<string, FlagEntry> flagEntries;
            /// <summary>
            /// Plain string to string tables with no entry type; a duplicate key in the stream
            /// follows protobuf-net's dictionary handling rather than any check here.
            /// </summary>
            [ProtoBuf.ProtoMember(8)]
            internal Dictionary<string, string> mappings;
            [ProtoBuf.ProtoMember(9)]
            internal Dictionary<string, string> replacements;
            [ProtoBuf.ProtoMember(10)]
            internal Dictionary<string, AliasEntry> aliasEntries;
        }

        /// <summary>
        /// Each set starts null, so code that reads a set must allow for one that a stream never
        /// filled.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        private LookupTables firstTables = null;
        [ProtoBuf.ProtoMember(2)]
        private LookupTables secondTables = null;
        [ProtoBuf.ProtoMember(3)]
        private LookupTables thirdTables = null;
        [ProtoBuf.ProtoMember(4)]
        private LookupTables fourthTables = null;
        [ProtoBuf.ProtoMember(5)]
        private LookupTables fifthTables = null;
        [ProtoBuf.ProtoMember(6)]
        private LookupTables sixthTables = null;
        /// <summary>
        /// Created up front, so this table is empty rather than null when the stream holds no
        /// numbered entries.
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        private Dictionary<int, string> numberedEntries = new Dictionary<int, string>();

        /// <summary>
        /// These label classes carry no ProtoContract, so they are never written into the stored
        /// lookup and exist only in memory.
        /// </summary>
        public class MailSortLabel
        {
            /// <summary>
            /// Hidden from the debugger view so that only the public properties show when
            /// inspecting a label.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _MailSortCode;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _Label;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _Zone;

            public string MailSortCode { get; private set; }

            public string Label { get; private set; }

            public string Zone { get; private set; }

            internal MailSortLabel(SortEntry entry)
            {
                MailSortCode = _MailSortCode = entry.Key;
                Label = _Label = entry.Label;
                Zone = _Zone = entry.Zone;
            }
        }

        public class MailSortResLabel
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _MailSortResCode;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _Label;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _SortString;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private char _RegionCode;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _Region;

            public string MailSortResCode { get; private set; }

            public string Label { get; private set; }

            public string SortString { get; private set; }

            public char RegionCode { get; private set; }

            public string Region { get; private set; }

            internal MailSortResLabel(SortEntry entry, string sortString, string region)
            {
                MailSortResCode = _MailSortResCode = entry.Key;
                Label = _Label = entry.Label;
                SortString = _SortString = sortString;
                RegionCode = _RegionCode = entry.RegionCode;
                Region = _Region = region;
            }
        }

        public class MailSort48Label
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _Label;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _MailsortCode48;

            public string Label { get; private set; }

            public string MailsortCode48 { get; private set; }
        }

        /// <summary>
        /// Not part of the stored contract; reordering these values changes their numbers for any
        /// code that stores them as integers.
        /// </summary>
        public enum SSCType
        {
            Retail,
            Wholesale
        }

        /// <summary>
        /// The table set of a release and SSC type: each release (lupIndex) has a Retail set and a
        /// Wholesale set, in member order; null when the release or set is absent.
        /// </summary>
        private LookupTables Tables(int lupIndex, SSCType sscType)
        {
            LookupTables[] sets = { firstTables, secondTables, thirdTables, fourthTables, fifthTables, sixthTables };
            int index = lupIndex * 2 + (int)sscType;
            return index >= 0 && index < sets.Length ? sets[index] : null;
        }

        private static TValue Find<TKey, TValue>(Dictionary<TKey, TValue> table, TKey key) where TValue : class
        {
            TValue value;
            return table != null && key != null && table.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>The label of a postcode sector: the outcode and the first character of the incode.</summary>
        public MailSortLabel GetMailSortLabel(string outcode, string incode, int lupIndex, SSCType sscType = SSCType.Retail)
        {
            if (string.IsNullOrEmpty(incode))
                return null;
            return GetMailSortLabel(outcode, incode[0], lupIndex, sscType);
        }

        /// <summary>The label of the sector "OUTCODE S" (sorting entries are keyed by sector).</summary>
        public MailSortLabel GetMailSortLabel(string outcode, char seccode, int lupIndex, SSCType sscType = SSCType.Retail)
        {
            SortEntry entry = Find(Tables(lupIndex, sscType)?.sortEntries, outcode + " " + seccode);
            return entry == null ? null : new MailSortLabel(entry);
        }

        /// <summary>The label of a selection code (sorting entries are also keyed by SSC).</summary>
        public MailSortLabel GetMailSortLabel(string ssc, int lupIndex, SSCType sscType = SSCType.Retail)
        {
            SortEntry entry = Find(Tables(lupIndex, sscType)?.sortEntries, ssc);
            return entry == null ? null : new MailSortLabel(entry);
        }

        /// <summary>The residue label of a town (sorting entries are also keyed by town).</summary>
        public MailSortResLabel GetMailSortResLabel(string town, int lupIndex, SSCType sscType = SSCType.Retail)
        {
            return ResLabel(Tables(lupIndex, sscType), town);
        }

        /// <summary>The residue label of the residue code that the code pairs give for an SSC.</summary>
        public MailSortResLabel GetMailSortResLabelFromSSC(string ssc, int lupIndex, SSCType sscType = SSCType.Retail)
        {
            LookupTables tables = Tables(lupIndex, sscType);
            CodePairEntry pair = Find(tables?.codePairEntries, ssc);
            return pair == null ? null : ResLabel(tables, pair.Second);
        }

        /// <summary>A residue label with its region name; it sorts by region code, then residue code.</summary>
        private static MailSortResLabel ResLabel(LookupTables tables, string key)
        {
            SortEntry entry = Find(tables?.sortEntries, key);
            if (entry == null)
                return null;
            CharCodeEntry region = Find(tables.charCodeEntries, entry.RegionCode);
            return new MailSortResLabel(entry, entry.RegionCode + entry.Key, region?.Text);
        }

        /// <summary>The order code of a residue within a region (code triples: residue, region, order code).</summary>
        public string GetRegionOrderCode(string mailSortRes, int regionCode, int lupIndex, SSCType sscType = SSCType.Retail)
        {
            return Find(Tables(lupIndex, sscType)?.codeTripleEntries, mailSortRes + regionCode.ToString())?.Third;
        }

        public string GetRegionOrderCode(string mailSortRes, char regionCode, int lupIndex, SSCType sscType = SSCType.Retail)
        {
            return Find(Tables(lupIndex, sscType)?.codeTripleEntries, mailSortRes + regionCode)?.Third;
        }

        /// <summary>The classification letter of a region, or '\0' when the region is unknown.</summary>
        public char GetRegionClassificationCode(string region, int lupIndex, SSCType sscType = SSCType.Retail)
        {
            CharTextEntry entry = Find(Tables(lupIndex, sscType)?.charTextEntries, region);
            return entry == null ? '\0' : entry.Letter;
        }

        /// <summary>True when the residue SSC is flagged as London.</summary>
        public bool GetLondonStatus(string sscres, int lupIndex)
        {
            FlagEntry entry = Find(Tables(lupIndex, SSCType.Retail)?.flagEntries, sscres);
            return entry != null && entry.Flag;
        }

        /// <summary>A copy of the release's name/value data; empty when the release is absent.</summary>
        public Dictionary<string, string> GetReleaseData(int lupIndex, SSCType sscType = SSCType.Retail)
        {
            Dictionary<string, string> mappings = Tables(lupIndex, sscType)?.mappings;
            return mappings == null ? new Dictionary<string, string>() : new Dictionary<string, string>(mappings);
        }

        public string GetCountryZone(string countryName, int lupIndex)
        {
            return Find(Tables(lupIndex, SSCType.Retail)?.namePairEntries, countryName)?.Value;
        }

        /// <summary>The country name that a country code stands for.</summary>
        public string GetCountryName(string countryCode, int lupIndex)
        {
            return Find(Tables(lupIndex, SSCType.Retail)?.aliasEntries, countryCode)?.Target;
        }

        /// <summary>
        /// The release in force on a date (yyyyMMdd): numberedEntries hold each release's start date
        /// by lupIndex; the latest start on or before the date wins, -1 when none has started.
        /// </summary>
        public int GetLUPIndex(int date)
        {
            int best = -1;
            int bestStart = int.MinValue;
            foreach (KeyValuePair<int, string> release in numberedEntries)
            {
                int start;
                if (int.TryParse(release.Value, out start) && start <= date && start > bestStart)
                {
                    best = release.Key;
                    bestStart = start;
                }
            }
            return best;
        }

        /// <summary>The 48-hour SSC that replaces a residue SSC.</summary>
        public string Get48ResSSC(string sscRes, int lupIndex)
        {
            return Find(Tables(lupIndex, SSCType.Retail)?.replacements, sscRes);
        }

        /// <summary>The label of a 48-hour SSC, or the label passed in when it has none.</summary>
        public string Get48Lable(string ssc48, string inLable, int lupIndex)
        {
            SortEntry entry = Find(Tables(lupIndex, SSCType.Retail)?.sortEntries, ssc48);
            return entry?.Label ?? inLable;
        }
    }
}
