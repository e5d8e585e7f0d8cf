/*
 * A surname entry that supplies its own Tidied value in place of the base one.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class SurnameItem : DictionaryDBItem
  {
    public override string Tidied
    {
      get;
    }
  }
}
