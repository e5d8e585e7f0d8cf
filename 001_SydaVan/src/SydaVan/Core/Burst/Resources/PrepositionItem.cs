
/*
 * Views a preposition row. Each of its four flags is true only when its column is exactly "Yes",
 * and Tidied returns the key as written in the file.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class PrepositionItem : DictionaryDBItem
  {
    /// <summary>Like Types but used for display</summary>
    public override string Tidied
    {
      get
      {
        return ( base.ValueNaturalCased );
      }
    }

    public bool Joined
    {
      get { return ( Fields[0] == "Yes" ); }
    }

    public bool Hyphenated
    {
      get { return ( Fields[1] == "Yes" ); }
    }

    public bool Surname
    {
      get { return ( Fields[2] == "Yes" ); }
    }

    public bool Territory
    {
      get { return ( Fields[3] == "Yes" ); }
    }
  }
}
