using System.Collections.Generic;
using SydaVan.Core.Burst.Resources;
using ProtoBuf;

namespace SydaVan.Core.Burst.Address.UK_Culture.UK
{
  /// <summary>
  /// The UK address resources: the version header and one dictionary per named section
  /// ("C_UKArea", "C_UKRule", ...). UK_Resource.dct is one of these, serialized.
  /// </summary>
  [ProtoContract]
  public class UKAddressResourceLoader : ResourceLoader
  {
    [ProtoMember(1)]
    public ResourceVersion Version { get; set; }

    [ProtoMember(2)]
    public Dictionary<string, Resource> Sections { get; set; }
  }

  /// <summary>
  /// The level 1 rule data of the UK resources: the rule, join line and split line part lists and
  /// the UK area keys.
  /// </summary>
  public class UKLevel1
  {
    public ResourceList UKLevel1_TestPartList { get { return ToList(Resources.UKRule); } }

    public ResourceList UKLevel1_JoinLinePartList { get { return ToList(Resources.UKJoinLinesDictionary); } }

    public ResourceList UKLevel1_SplitLinePartList { get { return ToList(Resources.UKSplitLinesDictionary); } }

    /// <summary>
    /// The characters of the UK area keys.
    /// </summary>
    public Set Level1_Element_UKArea_Keys
    {
      get
      {
        System.Text.StringBuilder keys = new System.Text.StringBuilder();
        foreach (DictionaryDBItem item in Resources.UKAreaDictionary.Items)
          keys.Append(item.ValueUpperCased);
        return new Set(keys.ToString());
      }
    }

    static ResourceList ToList(ResourceDictionary dictionary)
    {
      ResourceList list = new ResourceList();
      list.AddRange(dictionary.Items);
      return list;
    }
  }

  /// <summary>
  /// A piece of address text, as held by the formatter's address lines.
  /// </summary>
  public class AddressChunk
  {
    public string Value;
  }
}
