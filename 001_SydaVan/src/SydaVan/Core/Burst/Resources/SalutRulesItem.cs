/*
 * Views a salutation-rule row. Ord and Items parse their columns with Convert.ToInt32 on every
 * read, so non-numeric text throws FormatException and a null column gives 0.
 */
using System;


namespace SydaVan.Core.Burst.Resources
{
  public class SalutRulesItem : DictionaryDBItem
  {
    public int Ord
    {
      get { return ( Convert.ToInt32( Fields[0] ) ); }
    }
    public string Pattern
    {
      get { return ( Fields[1] ); }
    }

    public string Replace
    {
      get { return ( Fields[2] ); }
    }

    public string Condition
    {
      get { return ( Fields[3] ); }
    }

    public int Items
    {
      get { return ( Convert.ToInt32( Fields[4] ) ); }
    }
  }
}
