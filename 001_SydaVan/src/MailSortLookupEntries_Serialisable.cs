/*
 * Defines the protobuf-net value records that the mail sort lookup tables keep in their
 * dictionaries, one shape per table: a sort entry with key, region code, label and zone, string
 * pairs and triples, a name/value pair, an alias, two letter/text records and a text flag. Only
 * properties tagged with ProtoMember travel in the serialised data, and protobuf-net fills them
 * through their private setters. The lookup class reads them after a dictionary hit: a SortEntry's
 * Key, Label and Zone become a MailSortLabel, and its RegionCode picks the CharCodeEntry whose
 * Text names the region.
 */
using System.Diagnostics;

[ProtoBuf.ProtoContract]
internal class SortEntry
{
    /// <summary>
    /// The underscore fields are hidden from debugger windows, so the tagged properties show there
    /// instead.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Key;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private char _RegionCode;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Label;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Zone;

    /// <summary>
    /// Tag numbers are the wire identity of each value; changing or reusing one means previously
    /// written lookup data no longer reads back into the same property.
    /// </summary>
    [ProtoBuf.ProtoMember(1)]
    internal string Key { get; private set; }

    [ProtoBuf.ProtoMember(2)]
    internal char RegionCode { get; private set; }

    [ProtoBuf.ProtoMember(3)]
    internal string Label { get; private set; }

    [ProtoBuf.ProtoMember(4)]
    internal string Zone { get; private set; }

    /// <summary>
    /// FullCode has no ProtoMember tag and no setter, so it takes no part in the serialised data.
    /// </summary>
    internal string FullCode { get; }
}

[ProtoBuf.ProtoContract]
internal class CodePairEntry
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _First;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Second;

    [ProtoBuf.ProtoMember(1)]
    internal string First { get; private set; }

    /// <summary>
    /// Second holds the residue code that GetMailSortResLabelFromSSC looks up again as a sort entry
    /// key.
    /// </summary>
    [ProtoBuf.ProtoMember(2)]
    internal string Second { get; private set; }

    internal string Combined { get; }
}

[ProtoBuf.ProtoContract]
internal class CodeTripleEntry
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _First;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Second;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Third;

    [ProtoBuf.ProtoMember(1)]
    internal string First { get; private set; }

    [ProtoBuf.ProtoMember(2)]
    internal string Second { get; private set; }

    /// <summary>
    /// Third is the order code that GetRegionOrderCode returns for a key made of the residue code
    /// followed by the region code.
    /// </summary>
    [ProtoBuf.ProtoMember(3)]
    internal string Third { get; private set; }

    internal string Combined { get; }
}

[ProtoBuf.ProtoContract]
internal class NamePairEntry
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Name;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Value;

    [ProtoBuf.ProtoMember(1)]
    internal string Name { get; private set; }

    [ProtoBuf.ProtoMember(2)]
    internal string Value { get; private set; }

    internal string Combined { get; }
}

[ProtoBuf.ProtoContract]
internal class AliasEntry
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Alias;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Target;

    [ProtoBuf.ProtoMember(1)]
    internal string Alias { get; private set; }

    [ProtoBuf.ProtoMember(2)]
    internal string Target { get; private set; }

    internal string Combined { get; }
}

[ProtoBuf.ProtoContract]
internal class CharCodeEntry
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private char _Letter;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Text;

    [ProtoBuf.ProtoMember(1)]
    internal char Letter { get; private set; }

    [ProtoBuf.ProtoMember(2)]
    internal string Text { get; private set; }

    internal char Combined { get; }
}

[ProtoBuf.ProtoContract]
internal class CharTextEntry
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private char _Letter;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Text;

    [ProtoBuf.ProtoMember(1)]
    internal char Letter { get; private set; }

    [ProtoBuf.ProtoMember(2)]
    internal string Text { get; private set; }

    internal string Combined { get; }
}

[ProtoBuf.ProtoContract]
internal class FlagEntry
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Text;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _Flag;

    [ProtoBuf.ProtoMember(1)]
    internal string Text { get; private set; }

    /// <summary>
    /// GetLondonStatus returns this flag, and it treats a missing entry as false.
    /// </summary>
    [ProtoBuf.ProtoMember(2)]
    internal bool Flag { get; private set; }

    internal string Combined { get; }
}
