using System;

namespace SydaVan.Core.Burst.Resources
{
  public class TitleInformationItem : DictionaryDBItem
  {
    public SocStatItem SocialStatus = null;
    string naturalCasedCache = "-1";
    string upperCasedCache = "-1";

    /// <summary>Something really odd here - it turns out that all the TItles are added to the dictionary but because they've been
    /// derived from variables - they're registering here not as WordTypes.SpecialValue - but as the word value itself - which is not
    /// quite how expected...</summary>
    public string Title
    {
      get
      {
        string pt = ValueUpperCased;
        // Skips the first character, as TitleItem.Tidied does, e.g. "XDR" gives "Dr".
        return ( pt[ 1 ].ToString() + pt.Substring( 2 ).ToLower() );
      }
    }

    public new string Status
    {
      get { return ( Fields[ 0 ] ); }
    }

    public char Gender
    {
      // A two-character code gives its second character, e.g. "SF" gives 'F'. A single 'M' or 'R'
      // gives 'M', 'F' gives 'F', and anything else '@'. An empty code throws.
      get { string pt = Fields[ 1 ]; if ( pt.Length > 1 ) return ( pt[ 1 ] ); if ( pt[ 0 ] == 'M' || pt[ 0 ] == 'R' ) return ( 'M' ); if ( pt[ 0 ] == 'F' ) return ( 'F' ); return ( '@' ); }
    }

    public char Marital
    {
      // A two-character code gives its first character, e.g. "SF" gives 'S'. A single M, F or R
      // returns itself, and anything else 'N'.
      get { string pt = Fields[ 1 ]; if ( pt.Length > 1 ) return ( pt[ 0 ] ); if ( pt[ 0 ] == 'M' ) return ( 'M' ); if ( pt[ 0 ] == 'F' ) return ( 'F' ); if ( pt[ 0 ] == 'R' ) return ( 'R' ); return ( 'N' ); }
    }

    public bool TitNoise
    {
      // Only an exact "Y" sets these noise flags.
      get { return ( Fields[ 2 ] == "Y" ); }
    }

    public bool SalNoise
    {
      get { return ( Fields[ 3 ] == "Y" ); }
    }

    public string SalTitle
    {
      get { return ( Fields[ 4 ] ); }
    }

    public string SalStyle
    {
      get { return ( Fields[ 5 ] ); }
    }

    public string TalkStyle
    {
      get { return ( Fields[ 6 ] ); }
    }
  }
}
