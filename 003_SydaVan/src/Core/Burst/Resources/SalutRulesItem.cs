/*
 * A rule entry holding an order number, a pattern and its replacement, a condition and an item
 * count.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class SalutRulesItem : DictionaryDBItem
  {
    public int Ord
    {
      get;
    }

    public string Pattern
    {
      get;
    }

    public string Replace
    {
      get;
    }

    public string Condition
    {
      get;
    }

    public int Items
    {
      get;
    }
  }
}
