/*
 * Tidied capitalizes the first letter and lowercases the rest, so "ESQUIRE" gives "Esquire". FLFW
 * and Ind are the first two characters of the first data column.
 */
using System;

namespace SydaVan.Core.Burst.Resources
{
  public class StylingItem : DictionaryDBItem
  {
    public override string Tidied
    {
      get { return ( this.ValueUpperCased[ 0 ].ToString() + this.ValueUpperCased.Substring( 1 ).ToLower() ); }
    }

    public char FLFW
    {
      get { return ( this.Fields[ 0 ][ 0 ] ); }
    }

    public char Ind
    {
      get { return ( this.Fields[ 0 ][ 1 ] ); }
    }
  }
}
