/*
 * A name base entry carrying pattern, rule, example and timestamp text, all read-only strings.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class NameBaseItem : DictionaryDBItem
  {
    public string Pattern
    {
      get;
    }

    public string Rule
    {
      get;
    }

    public string Example
    {
      get;
    }

    public string TimeStamp
    {
      get;
    }
  }
}
