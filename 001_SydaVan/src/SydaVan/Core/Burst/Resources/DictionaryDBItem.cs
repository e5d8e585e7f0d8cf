using System.Xml.Serialization;
using ProtoBuf;


namespace SydaVan.Core.Burst.Resources
{
  /// <summary>
  /// With AllFields, every field, private ones included, is serialized with tags in alphabetical
  /// order of the member names. Renaming or adding fields shifts the implicit tags and breaks
  /// existing payloads.
  /// </summary>
  [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
  [ProtoInclude(5001, typeof(CountrySpecificInfomationItem))]
  public class DictionaryDBItem
  {
    public string[] Fields;
    public string ValueNaturalCased;
    public string ValueUpperCased;
    public bool IgnoreStyle;
    public ResourceDictionary NextItems = null;
    int id;
    int keyLength;
    /// <summary>
    /// '@' marks "no status" throughout; NameToken and AddressToken both test for it.
    /// </summary>
    char status = '@';
    internal Name.Word.WordTypes wordType = Name.Word.WordTypes.Undefined;
    internal char statusChar = '@';
    internal DictionaryDBItem parentItem = null;
    internal DictionaryDBSet itemSet = null;
    DictionaryType dictionaryKind = DictionaryType.None;

    public virtual int ID
    {
      get { return (id); }
    }

    public string Value
    {
      get { return (ValueNaturalCased); }
    }

    public virtual char Status
    {
      get { return (status); }
      set { status = value; }
    }

    public virtual string Tidied
    {
      get { return (ValueNaturalCased); }
    }

    internal int KeyLength
    {
      get { return (keyLength); }
    }

    public char NameToken
    {
      // With no status, the word type's char is used; otherwise the status char wins.
      get { return (statusChar == '@' ? (char)wordType : statusChar); }
    }

    public char AddressToken
    {
      // The reverse of NameToken: '@' is kept when there is no status, and the word type's char is
      // used otherwise.
      get { return (statusChar == '@' ? '@' : (char)wordType); }  // This is all backwards but prevents too much rework of the address stuff   
    }

    internal DictionaryType DictionaryKind
    {
      get { return (dictionaryKind); }
    }
  }

  [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
  public class DictionaryDBSet
  {
    internal DictionaryDBItem[] items;

    public DictionaryDBItem DefiningItem
    {
      // Index 1, not 0, so the set must hold at least two items or this throws.
      get { return (this[1]); }
    }

    public int Length
    {
      get { return (items.Length); }
    }

    protected internal DictionaryDBItem this[int i]
    {
      get
      {
        return (items[i] as DictionaryDBItem);
      }

      set
      {
        items[i] = value;
      }
    }
  }
}
