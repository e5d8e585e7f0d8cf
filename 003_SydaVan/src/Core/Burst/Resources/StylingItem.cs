/*
 * A styling entry with its own Tidied value plus FLFW and Ind characters.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class StylingItem : DictionaryDBItem
  {
    public override string Tidied
    {
      get;
    }

    public char FLFW
    {
      get;
    }

    public char Ind
    {
      get;
    }
  }
}
