/*
 * Defines the protobuf-net contracts for loaded resources. ProtoResources bundles four loaders,
 * and each Resource is a list of string rows with its dictionary settings. ResourceVersion carries
 * descriptive text about a build.
 */
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.Burst.Name;
using SydaVan.Core.Burst.Resources;
using System.Collections.Generic;
using ProtoBuf;

namespace SydaVan.Core.Burst
{
  [ProtoContract]
  public class ResourceLoader
  {
    /// <summary>
    /// The ProtoMember numbers are the protobuf field tags in serialized data, so renumbering a
    /// member stops existing data from landing in that property.
    /// </summary>
    [ProtoContract]
    public class ProtoResources
    {
      [ProtoMember(1)]
      public UKAddressResourceLoader UKAddressResourceLoader
      {
        get;
        set;
      }

      [ProtoMember(2)]
      public NameResourceLoader NameResourceLoader
      {
        get;
        set;
      }

      [ProtoMember(3)]
      public GeneralResourceLoader GeneralResourceLoader
      {
        get;
        set;
      }

      [ProtoMember(4)]
      public AddressResourceLoader AddressResourceLoader
      {
        get;
        set;
      }
    }

    [ProtoContract]
    public class Resource
    {
      /// <summary>
      /// One ResourceItem per dictionary entry, each a row of strings.
      /// </summary>
      [ProtoMember(1)]
      public List<ResourceItem> Dict
      {
        get;
        set;
      }

      [ProtoMember(2)]
      public DictionaryType Type
      {
        get;
        set;
      }

      [ProtoMember(3)]
      public Set Split
      {
        get;
        set;
      }

      [ProtoMember(4)]
      public Set Keep
      {
        get;
        set;
      }

      /// <summary>
      /// Stays false when the field is absent from the data, since protobuf-net keeps the default.
      /// </summary>
      [ProtoMember(5)]
      public bool CaseSensitive
      {
        get;
        set;
      }
    }

    [ProtoContract]
    public class ResourceItem
    {
      [ProtoMember(1)]
      public string[] Item
      {
        get;
        set;
      }
    }

    [ProtoContract]
    public class ResourceVersion
    {
      [ProtoMember(1)]
      public string Desc
      {
        get;
        set;
      }

      /// <summary>
      /// Held as plain text; nothing here parses it.
      /// </summary>
      [ProtoMember(2)]
      public string BuildDate
      {
        get;
        set;
      }

      [ProtoMember(3)]
      public string Notice
      {
        get;
        set;
      }

      [ProtoMember(4)]
      public string ExtraInfo
      {
        get;
        set;
      }

      [ProtoMember(5)]
      public string VersionNumber
      {
        get;
        set;
      }
    }
  }
}
