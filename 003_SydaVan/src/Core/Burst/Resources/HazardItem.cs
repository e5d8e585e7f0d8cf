/*
 * A hazard entry that overrides the base Status with its own readable and settable value.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class HazardItem : DictionaryDBItem
  {
    public override char Status
    {
      get;
      set;
    }
  }
}
