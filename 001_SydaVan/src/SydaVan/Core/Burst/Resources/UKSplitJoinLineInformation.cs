namespace SydaVan.Core.Burst.Resources
{
  public class UKSplitJoinLineInformation : CountrySpecificInfomationItem
  {
    //ValueNaturalCased	ValueUpperCased	New	Alias	Linedat	Category	Entity	Styles	Token	Seen	ID

    string replaceValue = "\0";

    public string ReplaceValue
    {
      get
      {
        // "\0" marks an unfilled cache. Tidied is read once, and later changes to it are not seen.
        if ( replaceValue != "\0" )
          return ( replaceValue );

        this.replaceValue = this.Tidied;
        return ( replaceValue );
      }
    }
  }
}
