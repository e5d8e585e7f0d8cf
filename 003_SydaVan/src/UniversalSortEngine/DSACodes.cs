/*
 * Protocol Buffers data holding six string lookup tables, each a dictionary of dictionaries keyed
 * by string. The ProtoMember numbers identify each table in the serialized data, so renumbering
 * them stops data written earlier from reading into the same tables.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


namespace SydaVan.UniversalSortEngine
{
  [ProtoContract]
  public class DSACodes
  {
    [ProtoMember(1)]
    public readonly Dictionary<string, Dictionary<string, string>> TheDeliveryGroupCodesDict;

    [ProtoMember(2)]
    public readonly Dictionary<string, Dictionary<string, string>> TheDeliveryGroupRoutingDict;

    [ProtoMember(3)]
    public readonly Dictionary<string, Dictionary<string, string>> UkMailCodesDict;

    [ProtoMember(4)]
    public readonly Dictionary<string, Dictionary<string, string>> WhistlDepotsDict;

    [ProtoMember(5)]
    public readonly Dictionary<string, Dictionary<string, string>> WhistlPrioritiesDict;

    [ProtoMember(6)]
    public readonly Dictionary<string, Dictionary<string, string>> WhistlDepotIDsDict;
  }
}
