/*
 * Pairs a dictionary entry with a match size as a read-only result.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class DictionaryDBItemMatch
  {
    private DictionaryDBItem baseDBItem;
    private int matchSize;

    public DictionaryDBItem BaseDBItem
    {
      get;
    }

    public int MatchSize
    {
      get;
    }
  }
}
