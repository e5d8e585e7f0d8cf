/*
 * A title entry with its own Tidied value, a base form in natural and upper case, an Echo code and
 * a linked TitleInformationItem holding its details.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class TitleItem : DictionaryDBItem
  {
    private string baseNatural;
    private string baseUpper;

    public TitleInformationItem Information;

    public override string Tidied
    {
      get;
    }

    public string Base
    {
      get;
    }

    public char Echo
    {
      get;
    }

    public string BaseNaturalCased
    {
      get;
    }

    public string BaseUpperCased
    {
      get;
    }
  }
}
