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
    }
}
