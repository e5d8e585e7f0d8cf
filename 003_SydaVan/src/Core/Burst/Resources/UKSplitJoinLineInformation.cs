/*
 * A country-specific item that adds a read-only ReplaceValue string.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class UKSplitJoinLineInformation : CountrySpecificInfomationItem
  {
    private string replaceValue;

    public string ReplaceValue
    {
      get;
    }
  }
}
