/*
 * An entry holding a SocStatus code and its description.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class SocStatItem : DictionaryDBItem
  {
    public string SocStatus
    {
      get;
    }

    public string Description
    {
      get;
    }
  }
}
