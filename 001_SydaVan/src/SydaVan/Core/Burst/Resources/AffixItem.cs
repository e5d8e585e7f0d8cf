/*
 * Views an affix row, naming its six data columns by position.
 */
using System;

namespace SydaVan.Core.Burst.Resources
{
  public class AffixItem : DictionaryDBItem
  {
    public SocStatItem SocialStatus = null;

    public override string Tidied
    {
      get
      {
        string pt = base.ValueUpperCased;
        // Drops the first character of the upper-cased key and lowercases everything after the
        // second, so "XESQ" gives "Esq". A key shorter than two characters throws here.
        return (pt[1].ToString() + pt.Substring(2).ToLower());
      }
    }

    public string Merit
    {
      get { return (Fields[0]); }
    }

    public string AffixStatus
    {
      get { return ( Fields[1] ); }
    }

    public bool TakeTitle
    {
      // True only for the exact text "Yes"; any other casing counts as false.
      get { return ( Fields[2] == "Yes" ); }
    }

    public string MaleTitle
    {
      get { return ( Fields[3] ); }
    }

    public string FemaleTitle
    {
      get { return ( Fields[4] ); }
    }

    public string Description
    {
      get { return ( Fields[5] ); }
    }
  }
}
