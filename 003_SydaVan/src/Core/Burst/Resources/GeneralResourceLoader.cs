/*
 * Protobuf contract for the general resources: a version record at tag 1 and six Resource
 * dictionaries at tags 2 to 7. They cover misspellings, noise, hazards, TLD, domains and
 * exceptions. ProtoResources stores this loader at its own tag 3.
 */
using SydaVan.Core.Burst;
using ProtoBuf;

namespace SydaVan.Core.Burst.Resources
{
  [ProtoContract]
  public class GeneralResourceLoader : ResourceLoader
  {
    [ProtoMember(1)]
    public ResourceVersion Version
    {
      get;
      set;
    }

    [ProtoMember(2)]
    public Resource MissSpellDictionary
    {
      get;
      set;
    }

    [ProtoMember(3)]
    public Resource NoiseDictionary
    {
      get;
      set;
    }

    [ProtoMember(4)]
    public Resource HazardDictionary
    {
      get;
      set;
    }

    [ProtoMember(5)]
    public Resource TLD
    {
      get;
      set;
    }

    [ProtoMember(6)]
    public Resource Domains
    {
      get;
      set;
    }

    [ProtoMember(7)]
    public Resource ExceptionsDictionary
    {
      get;
      set;
    }
  }
}
