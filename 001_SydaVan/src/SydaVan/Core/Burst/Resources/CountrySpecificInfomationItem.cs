/*
 * Views a country-specific row by data-column position. Noise is true only for an exact "Y". As
 * the contract included at tag 5001 of DictionaryDBItem, these items serialize as that subtype.
 */
using ProtoBuf;


namespace SydaVan.Core.Burst.Resources
{
  [ProtoContract]
  public class CountrySpecificInfomationItem : DictionaryDBItem
  {
    //Values	New	Alias	Linedat	Category	Entity	Styles	Token	Seen	ID
    public string Category
    {
      get { return (Fields[3]); }
    }

    public string Entity
    {
      get { return (Fields[4]); }
    }

    public string Styles
    {
      get { return (Fields[5]); }
    }

    public string GroupID
    {
      get { return (Fields[6]); }
    }

    public bool Noise
    {
      get { return (Fields[7] == "Y"); }
    }


  }
}
