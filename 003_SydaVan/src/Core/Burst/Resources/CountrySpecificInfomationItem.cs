/*
 * A dictionary entry for country-specific data: category, entity, styles, group id and a noise
 * flag, each read-only.
 */
using ProtoBuf;

namespace SydaVan.Core.Burst.Resources
{
  [ProtoContract]
  public class CountrySpecificInfomationItem : DictionaryDBItem
  {
    public string Category
    {
      get;
    }

    public string Entity
    {
      get;
    }

    public string Styles
    {
      get;
    }

    public string GroupID
    {
      get;
    }

    public bool Noise
    {
      get;
    }
  }
}
