

/*
 * Reads a trace-element row whose first two data columns give the country and the element.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class CountryTraceElementItem : DictionaryDBItem
  {

    public string Country
    {
      get { return (this.Fields[0]); }
    }

    public string TraceElement
    {
      get { return (this.Fields[1]); }
    }
  }
}
