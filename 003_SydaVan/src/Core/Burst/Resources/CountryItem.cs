/*
 * A dictionary entry for a country, adding styles, dependency, a code, RMZone, three ISO-named
 * codes and a format string, all read-only.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class CountryItem : DictionaryDBItem
  {
    public string Styles
    {
      get;
    }

    public string Dependancy
    {
      get;
    }

    public string Code
    {
      get;
    }

    public string RMZone
    {
      get;
    }

    public string ISOAA
    {
      get;
    }

    public string ISOAAA
    {
      get;
    }

    public string ISO999
    {
      get;
    }

    public string Format
    {
      get;
    }
  }
}
