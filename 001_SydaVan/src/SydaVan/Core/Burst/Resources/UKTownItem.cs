
/*
 * Names the fourth and fifth data columns of a town row as styles and token.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class UKTownItem : DictionaryDBItem
  {
    public string Styles
    {
      get { return ( this.Fields[ 3 ] ); }
    }

    public string Token
    {
      get { return ( this.Fields[ 4 ] ); }
    }
  }
}
