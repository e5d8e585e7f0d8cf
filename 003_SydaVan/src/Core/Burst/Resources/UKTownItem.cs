/*
 * A town entry that adds a styles string and a token.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class UKTownItem : DictionaryDBItem
  {
    public string Styles
    {
      get;
    }

    public string Token
    {
      get;
    }
  }
}
