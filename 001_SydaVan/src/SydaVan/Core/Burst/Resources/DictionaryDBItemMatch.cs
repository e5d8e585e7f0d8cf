/*
 * Pairs a dictionary item with a match size, both exposed read-only.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class DictionaryDBItemMatch
  {
    DictionaryDBItem baseDBItem;
    int matchSize;

    public DictionaryDBItem BaseDBItem
    {
      get { return (this.baseDBItem); }
    }

    public int MatchSize
    {
      get { return (this.matchSize); }
    }
  }
}
