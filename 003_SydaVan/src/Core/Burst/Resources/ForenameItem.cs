/*
 * A forename entry adding a gender code and a base name.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class ForenameItem : DictionaryDBItem
  {
    public char Gender
    {
      get;
    }

    public string Base
    {
      get;
    }
  }
}
