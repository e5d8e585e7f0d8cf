using SydaVan.Core.Burst.Name.Word;
using SydaVan.Core.Hierarchy;

namespace SydaVan.Core.Burst.Resources
{
  public class HazardItem : DictionaryDBItem
  {
    public override char Status
    {
      get
      {
        // Status is fixed to the flag combination, and assignments are ignored.
        return ( WordTypes.ProperName | WordTypes.Hazard );
      }
      set
      {

      }
    }
  }
}
