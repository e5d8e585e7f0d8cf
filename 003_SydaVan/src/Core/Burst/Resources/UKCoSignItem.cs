/*
 * A dictionary entry that adds one read-only Tidies string.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class UKCoSignItem : DictionaryDBItem
  {
    public string Tidies
    {
      get;
    }
  }
}
