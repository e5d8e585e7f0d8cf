/*
 * PollBag's fields are internal, visible only within this assembly. PollsortCodes holds three
 * Protocol Buffers tables whose member numbers identify them in stored data.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SydaVan.UniversalSortEngine
{
  public class PollBag
  {
    internal string url;
    internal string type;
    internal string DORT;
    internal string DestinationCode;
    internal int bc;
  }

  [ProtoContract]
  public class PollsortCodes
  {
    [ProtoMember(1)]
    public readonly Dictionary<string, Dictionary<string, int[]>> TypePollDict;

    [ProtoMember(2)]
    public readonly Dictionary<string, List<string>> TypeWalkList;

    [ProtoMember(3)]
    public readonly Dictionary<string, List<string>> TypeDOList;
  }
}
