/*
 * Defines the general section of the payload. Each dictionary is a Resource at a fixed tag, and
 * Resources reads tags 2 to 4 for MissSpell, Noise and Hazard.
 */
using System;
using ProtoBuf;


namespace SydaVan.Core.Burst.Resources
{
  [ProtoContract]
  public class GeneralResourceLoader : ResourceLoader
  {
    [ProtoMember(1)]
    public ResourceLoader.ResourceVersion Version { get; set; }

    [ProtoMember(2)]
    public ResourceLoader.Resource MissSpellDictionary { get; set; }

    [ProtoMember(3)]
    public ResourceLoader.Resource NoiseDictionary { get; set; }

    [ProtoMember(4)]
    public ResourceLoader.Resource HazardDictionary { get; set; }

    [ProtoMember(5)]
    public ResourceLoader.Resource TLD { get; set; }

    [ProtoMember(6)]
    public ResourceLoader.Resource Domains { get; set; }

    [ProtoMember(7)]
    public ResourceLoader.Resource ExceptionsDictionary { get; set; }
  }
}
