/*
 * Names the first four data columns of a test row. The row's key remains available as Value.
 */
using System.Windows.Forms;

namespace SydaVan.Core.Burst.Resources
{
  public class TestItem : DictionaryDBItem
  {
    public string Key
    {
      get { return ( Fields[ 0 ] ); }
    }

    public string Name
    {
      get { return ( Fields[ 1 ] ); }
    }

    public string PrimaryKey
    {
      get { return ( Fields[ 2 ] ); }
    }

    public string AlternateKey
    {
      get { return ( Fields[ 3 ] ); }
    }
  }
}
