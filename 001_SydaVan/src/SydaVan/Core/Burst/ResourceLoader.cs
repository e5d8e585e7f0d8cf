/*
 * Defines the protobuf-net contracts for the resource payload. ProtoResources bundles four
 * loaders. Each Resource carries rows, a dictionary type, split and keep character sets and a case
 * flag, and ResourceVersion holds header text. The ProtoMember numbers, not the names, identify
 * members on the wire, so renumbering a member breaks reading payloads already written.
 */
using System.Collections.Generic;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.Burst.Name;
using SydaVan.Core.Burst.Resources;
using ProtoBuf;

namespace SydaVan.Core.Burst
{
  [ProtoContract]
  public class ResourceLoader
  {
    [ProtoContract]
    public class ProtoResources
    {
      [ProtoMember(1)]
      public UKAddressResourceLoader UKAddressResourceLoader { get; set; }

      [ProtoMember(2)]
      public NameResourceLoader NameResourceLoader { get; set; }

      [ProtoMember(3)]
      public GeneralResourceLoader GeneralResourceLoader { get; set; }

      [ProtoMember(4)]
      public AddressResourceLoader AddressResourceLoader { get; set; }
    }

    [ProtoContract]
    public class Resource
    {
      [ProtoMember(1)]
      public List<ResourceItem> Dict { get; set; }

      [ProtoMember(2)]
      public DictionaryType Type { get; set; }

      [ProtoMember(3)]
      public Set Split { get; set; }

      [ProtoMember(4)]
      public Set Keep { get; set; }

      [ProtoMember(5)]
      public bool CaseSensitive { get; set; }
    }

    [ProtoContract]
    public class ResourceItem
    {
      /// <summary>
      /// When ResourceDictionary.Load reads a row, its first string becomes the key and the rest
      /// become the item's Fields, shifted down by one.
      /// </summary>
      [ProtoMember(1)]
      public string[] Item { get; set; }
    }

    [ProtoContract]
    public class ResourceVersion
    {
      [ProtoMember(1)]
      public string Desc { get; set; }

      [ProtoMember(2)]
      public string BuildDate { get; set; }

      [ProtoMember(3)]
      public string Notice { get; set; }

      [ProtoMember(4)]
      public string ExtraInfo { get; set; }

      [ProtoMember(5)]
      public string VersionNumber { get; set; }
    }
  }
}
