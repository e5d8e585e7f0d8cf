/*
 * A dictionary entry that pairs its value with a CorrectedValue string.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class MissSpellItem : DictionaryDBItem
  {
    public string CorrectedValue
    {
      get;
    }
  }
}
