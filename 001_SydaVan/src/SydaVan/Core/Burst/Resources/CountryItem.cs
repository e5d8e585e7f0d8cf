

/*
 * Views a country row. The key is the country name, and Fields 0 to 7 are the following eight
 * columns, because ResourceDictionary.Load removes the key from Fields, so Fields[i] is column i +
 * 1 of the row.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class CountryItem :DictionaryDBItem
  {
    /// <summary>
    /// The country's name: the row's key.
    /// </summary>
    public string Country
    {
      get { return (Value); }
    }
    public string Styles
    {
      get { return (Fields[0]); }
    }

    public string Dependancy
    {
      get { return (Fields[1]); }
    }

    public string Code
    {
      get { return (Fields[2]); }
    }

    public string RMZone
    {
      get { return (Fields[3]); }
    }

    public string ISOAA
    {
      get { return (Fields[4]); }
    }

    public string ISOAAA
    {
      get { return (Fields[5]); }
    }

    public string ISO999
    {
      get { return (Fields[6]); }
    }

    public string Format
    {
      get { return (Fields[7]); }
    }
  }
}
