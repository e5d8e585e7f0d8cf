/*
 * Holds lazily built, statically cached dictionaries and character sets. Hazard, MissSpell and
 * Noise come from the general section of DB.loadedResources, so DB.DataFolder must be set before
 * their first read. Otherwise they cache an empty dictionary, and a later payload never refills
 * it. Domains and the character sets come from XML modules under Parameters.ResourceDirectory
 * through LoadModule. Set stores distinct characters for protobuf and offers set difference and
 * bounded lookup.
 */
using System.IO;
using System.Windows.Forms;


using SydaVan.Core.Burst.Address.UK_Culture;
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
        // Built once from the general resources of the loaded payload, then cached.
        if ( hazard == null )
          hazard = Load( new HazardsDictionary(), DictionaryType.Hazards, DB.loadedResources?.GeneralResourceLoader?.HazardDictionary );
        // Once built, the cached dictionary is returned even after DB.DataFolder loads another
        // payload.
        return ( hazard );
      }
    }

    public static ResourceDictionary MissSpell
    {
      get
      {
        if ( missSpell == null )
          missSpell = Load( new ResourceDictionary(), DictionaryType.MissSpell, DB.loadedResources?.GeneralResourceLoader?.MissSpellDictionary );
        return ( missSpell );
      }
    }

    public static ResourceDictionary Noise
    {
      get
      {
        if ( noise == null )
          noise = Load( new ResourceDictionary(), DictionaryType.Noise, DB.loadedResources?.GeneralResourceLoader?.NoiseDictionary );
        return ( noise );
      }
    }

    public static ResourceDictionary TLD
    {
      get
      {
        if ( tld != null )
          return ( tld );

        // Created empty on first read and tagged TLD; no rows are loaded into it here.
        tld = new ResourceDictionary();
        tld.DictionaryType = DictionaryType.TLD;
        return ( tld );
      }
    }

    public static ResourceList TLDList
    {
      get
      {
        // The TLD list is the one the Domains module loads.
        return ( tldList ?? new ResourceList() );
      }
    }

    public static ResourceDictionary Domains
    {
      get
      {
        if ( domains != null )
          return ( domains );

        bool loaded = true;
        // Also sets tldList, the rows of the Domains module.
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
        // Only the module's Keep attribute is kept; its rows are discarded. If the file is
        // missing, XElement.Load throws, numerics stays null and the next read tries again.
        numerics = LoadModule( Parameters.ResourceDirectory + "Numerics.xml", null, out b, out _ ).keepchars;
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

        // Same lazy pattern.
        numericsEquivalent = LoadModule( Parameters.ResourceDirectory + "NumericsEquivalent.xml", null, out r, out _ ).keepchars;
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
        // Same pattern as Numerics: only the Keep characters of the module are used.
        numericsFlats = LoadModule( Parameters.ResourceDirectory + "NumericsFlats.xml", null, out r, out _ ).keepchars;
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
        alphas = LoadModule( Parameters.ResourceDirectory + "Alphabet.xml", null, out r, out _ ).keepchars;
        return ( alphas );
      }
    }
  }

  public static partial class Resources
  {
    static T Load<T>( T dictionary, DictionaryType type, ResourceLoader.Resource resource ) where T : ResourceDictionary
    {
      // Load replaces this type with the resource's own type whenever the resource is not null, so
      // the type given here survives only when no resource exists.
      dictionary.DictionaryType = type;
      dictionary.Load( resource );
      return ( dictionary );
    }

    /// <summary>
    /// Reads an XML resource module: its root element's Type, Split, Keep and CaseSensitive
    /// attributes and, as its text, the rows (one a line, tab separated fields, key first). The
    /// rows are added to existing when one is given. list receives the module's rows.
    /// </summary>
    static ResourceDictionary LoadModule( string xmlPath, ResourceDictionary existing, out bool loaded, out ResourceList list )
    {
      System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Load( xmlPath );
      // Type must be an exact DictionaryType name, because Enum.Parse here is case-sensitive and
      // an unknown name throws ArgumentException. A missing attribute gives None.
      string type = (string)root.Attribute( "Type" );
      ResourceLoader.Resource resource = new ResourceLoader.Resource
      {
        Type = type == null ? DictionaryType.None : (DictionaryType)System.Enum.Parse( typeof( DictionaryType ), type ),
        Split = new Set( (string)root.Attribute( "Split" ) ?? "" ),
        Keep = new Set( (string)root.Attribute( "Keep" ) ?? "" ),
        CaseSensitive = (bool?)root.Attribute( "CaseSensitive" ) ?? false,
        Dict = ResourceDictionary.Rows( root.Value )
      };
      // When an existing dictionary is given, its type, split and keep sets are replaced by the
      // module's and the new rows are appended to it.
      ResourceDictionary result = existing ?? new ResourceDictionary();
      result.Load( resource );
      list = new ResourceList();
      // The list copies every item of the result, so with an existing dictionary it also holds the
      // rows loaded before.
      list.AddRange( result.Items );
      // Always true on return; failures surface as exceptions instead.
      loaded = true;
      return ( result );
    }
  }

  /// <summary>
  ///  This class serializes the Keep and Split sets.
  /// </summary>
  [ProtoContract]
  public class Set
  {
    /// <summary>
    /// Null for a set built by the parameterless constructor or not filled by deserialization.
    /// </summary>
    [ProtoMember(1)]
    char[] chars = null;

    public Set()
    {
    }

    /// <summary>
    /// The set of the distinct characters of the resource text.
    /// </summary>
    public Set( string resourceText )
    {
      // Duplicates are removed, so "hello" gives four characters. A null text gives an empty set.
      chars = System.Linq.Enumerable.ToArray( System.Linq.Enumerable.Distinct( resourceText ?? "" ) );
    }

    /// <summary>
    /// The characters of this set that are not in other.
    /// </summary>
    public Set Minus( Set other )
    {
      Set result = new Set();
      // Treats a null array on either side as empty. For example, "abc" minus "b" gives "a" and
      // "c".
      result.chars = System.Linq.Enumerable.ToArray( System.Linq.Enumerable.Except( chars ?? new char[ 0 ], other == null || other.chars == null ? new char[ 0 ] : other.chars ) );
      return ( result );
    }

    public char[] CharArray
    {
      // Returns the stored array itself, which can be null, so changing it changes the set.
      get { return ( chars ); }
    }

    public char this[ int index ]
    {
      get
      {
        if ( chars == null )
          return ( ' ' );
        // A null set or an index past the end yields a space instead of throwing. A negative index
        // still reaches the array.
        if ( index >= chars.Length )
          return ( ' ' );
        return ( chars[ index ] );
      }
    }

  }
}
