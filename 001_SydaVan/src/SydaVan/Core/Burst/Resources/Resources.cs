using System.IO;
using System.Windows.Forms;
using SydaVan.Core.Hierarchy;


using SydaVan.Core.Burst.Address.UK_Culture;
using SydaVan.Core.Burst.Logging;
using SydaVan.Core.Burst.Unix;
using ProtoBuf;


namespace SydaVan.Core.Burst.Resources
{
  public static partial class Resources
  {
    static ResourceDictionary tld = null;
    static ResourceDictionary domains = null;
    static HazardsDictionary hazard = null;
    static ResourceDictionary missSpell = null;
    static ResourceDictionary noise = null;
    static ResourceList tldList = null;
    static Set numerics = null;
    static Set numericsEquivalent = null;
    static Set numericsFlats = null;
    static Set alphas = null;
    static StreamWriter writer = null;

    public static HazardsDictionary Hazard
    {
      get
      {
        // A fresh empty dictionary is returned on every call, with no caching.
        return ( new HazardsDictionary() );
      }
    }

    public static ResourceDictionary MissSpell
    {
      get
      {
        // Also new on each call; changes made to the result are not kept.
        return ( new ResourceDictionary() );
      }
    }

    public static ResourceDictionary Noise
    {
      get
      {
        return ( new ResourceDictionary() );
      }
    }

    public static ResourceDictionary TLD
    {
      get
      {
        // Built lazily once and then cached. There is no lock, so concurrent first calls can each
        // build one.
        if ( tld != null )
          return ( tld );

        tld = new ResourceDictionary();
        tld.DictionaryType = DictionaryType.TLD;
        return ( tld );
      }
    }

    public static ResourceList TLDList
    {
      get
      {
        return ( new ResourceList() );
      }
    }

    public static ResourceDictionary Domains
    {
      get
      {
        if ( domains != null )
          return ( domains );

        bool loaded = true;
        // Also overwrites tldList as a side effect.
        domains = LoadModule( Parameters.ResourceDirectory + "Domains.xml", domains, out loaded, out tldList );
        return ( domains );
      }
    }

    public static Set Numerics
    {
      get
      {
        if ( numerics != null )
          return ( numerics );

        bool b = true;
        // Only the keep characters of the loaded module are kept and cached.
        numerics = LoadModule( Parameters.ResourceDirectory + "Numerics.xml", null, out b, out tldList ).keepchars;
        return ( numerics );
      }
    }

    public static Set NumericsEquivalent
    {
      get
      {
        if ( numericsEquivalent != null )
          return ( numericsEquivalent );

        bool r;

        // Same lazy pattern. Each loader also overwrites tldList.
        numericsEquivalent = LoadModule( Parameters.ResourceDirectory + "NumericsEquivalent.xml", null, out r, out tldList ).keepchars;
        return ( numericsEquivalent );
      }
    }

    public static Set NumericsFlats
    {
      get
      {
        if ( numericsFlats != null )
          return ( numericsFlats );

        bool r;
        numericsFlats = LoadModule( Parameters.ResourceDirectory + "NumericsFlats.xml", null, out r, out tldList ).keepchars;
        return ( numericsFlats );
      }
    }

    public static Set Alphas
    {
      get
      {
        if ( alphas != null )
          return ( alphas );

        bool r;
        // Cached after the first load; a null result would reload on every call.
        alphas = LoadModule( Parameters.ResourceDirectory + "Alphabet.xml", null, out r, out tldList ).keepchars;
        return ( alphas );
      }
    }
  }

  /// <summary>
  ///  This class serializes the Keep and Split sets.
  /// </summary>
  [ProtoContract]
  public class Set
  {
    [ProtoMember(1)]
    char[] chars = null;

    public char[] CharArray
    {
      get { return ( chars ); }
    }

    public char this[ int index ]
    {
      get
      {
        // A missing array or an index past the end gives a space instead of throwing. A negative
        // index still throws.
        if ( chars == null )
          return ( ' ' );
        if ( index >= chars.Length )
          return ( ' ' );
        return ( chars[ index ] );
      }
    }

  }
}
