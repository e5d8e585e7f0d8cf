/*
 * Defines two protobuf-net message contracts that carry data but have no behaviour. ReferenceData
 * holds a source name, version, key and region code with ten string-to-string maps. ReportData
 * holds a report id, name, kind and status with six string-to-string maps. Every serialized
 * property has a private setter, and no code in either class assigns one, so the values come from
 * deserializing a stream.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
internal class ReferenceData
{
    /// <summary>
    /// The ProtoMember numbers, not the property names or their order, identify each field on the
    /// wire. Renumbering a member stops data already serialized under the old number from reaching
    /// it.
    /// </summary>
    [ProtoMember(1)]
    internal string SourceName { get; private set; }

    [ProtoMember(2)]
    internal string SourceVersion { get; private set; }

    [ProtoMember(3)]
    internal string SourceKey { get; private set; }

    /// <summary>
    /// Each map is a plain Dictionary, so a key can appear at most once.
    /// </summary>
    [ProtoMember(4)]
    internal Dictionary<string, string> LabelMap { get; private set; }

    [ProtoMember(5)]
    internal string RegionCode { get; private set; }

    [ProtoMember(6)]
    internal Dictionary<string, string> PostcodeSectors { get; private set; }

    [ProtoMember(7)]
    internal Dictionary<string, string> ZoneSectors { get; private set; }

    [ProtoMember(8)]
    internal Dictionary<string, string> BagTypeMap { get; private set; }

    [ProtoMember(9)]
    internal Dictionary<string, string> DpsCodeMap { get; private set; }

    [ProtoMember(10)]
    internal Dictionary<string, string> FlagMap { get; private set; }

    [ProtoMember(11)]
    internal Dictionary<string, string> WeightMap { get; private set; }

    [ProtoMember(12)]
    internal Dictionary<string, string> AliasMap { get; private set; }

    [ProtoMember(13)]
    internal Dictionary<string, string> OverrideMap { get; private set; }

    [ProtoMember(14)]
    internal Dictionary<string, string> ExtraMap { get; private set; }

    /// <summary>
    /// ConfigSignature has no ProtoMember attribute, so the serializer neither writes nor reads it.
    /// </summary>
    internal string ConfigSignature => string.Empty;
}

/// <summary>
/// ReportData is a separate contract with its own numbering from 1, so its tags do not clash with
/// those of ReferenceData.
/// </summary>
[ProtoContract]
internal class ReportData
{
    [ProtoMember(1)]
    internal string ReportId { get; private set; }

    [ProtoMember(2)]
    internal string ReportName { get; private set; }

    [ProtoMember(3)]
    internal string ReportKind { get; private set; }

    [ProtoMember(4)]
    internal Dictionary<string, string> ReportParams { get; private set; }

    [ProtoMember(5)]
    internal string ReportStatus { get; private set; }

    [ProtoMember(6)]
    internal Dictionary<string, string> ReportCounts { get; private set; }

    [ProtoMember(7)]
    internal Dictionary<string, string> ReportSectors { get; private set; }

    [ProtoMember(8)]
    internal Dictionary<string, string> ReportBags { get; private set; }

    [ProtoMember(9)]
    internal Dictionary<string, string> ReportRejects { get; private set; }

    [ProtoMember(10)]
    internal Dictionary<string, string> ReportNotes { get; private set; }

    /// <summary>
    /// ReportDigest has no ProtoMember attribute, so serialization leaves it out.
    /// </summary>
    internal string ReportDigest { get; }
    
}
