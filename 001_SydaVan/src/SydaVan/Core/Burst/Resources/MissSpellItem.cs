

/*
 * Returns the first data column of a misspelling row as its corrected value.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class MissSpellItem : DictionaryDBItem
  {
    public string CorrectedValue
    {
      get { return ( Fields[ 0 ] ); }
    }
  }
}
