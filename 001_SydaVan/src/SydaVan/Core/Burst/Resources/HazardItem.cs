
/*
 * Hazard rows report a fixed status, ProperName combined with Hazard, and ignore any value
 * assigned to it.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class HazardItem : DictionaryDBItem
  {
    public override char Status
    {
      get
      {
        return ( (char)( Name.Word.WordTypes.ProperName | Name.Word.WordTypes.Hazard ) );
      }
      set
      {

      }
    }
  }
}
