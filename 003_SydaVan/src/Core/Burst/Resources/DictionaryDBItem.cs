using SydaVan.Core.Burst.Name;
using ProtoBuf;

namespace SydaVan.Core.Burst.Resources
{
  /// <summary>
  /// Base type of every dictionary entry, holding values in natural and upper case, fields, a
  /// status and links to related items. ImplicitFields.AllFields makes protobuf-net serialize its
  /// fields, private ones included. ProtoInclude 5001 lets serialized data restore
  /// CountrySpecificInfomationItem as that subtype.
  /// </summary>
  [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
  [ProtoInclude(5001, typeof(CountrySpecificInfomationItem))]
  public class DictionaryDBItem
  {
    public string[] Fields;

    public string ValueNaturalCased;

    public string ValueUpperCased;

    public bool IgnoreStyle;

    public ResourceDictionary NextItems;

    private int id;
    private int itemRank;
    private char status;
    internal Word.WordTypes wordType;
    internal char nameChar;
    internal DictionaryDBItem linkedItem;
    internal DictionaryDBSet parentSet;
    private DictionaryType owningDictionaryType;

    public virtual int ID
    {
      get;
    }

    public string Value
    {
      get;
    }

    /// <summary>
    /// Virtual and settable; HazardItem overrides it, while TitleInformationItem hides it with a
    /// string Status.
    /// </summary>
    public virtual char Status
    {
      get;
      set;
    }

    public virtual string Tidied
    {
      get;
    }

    internal int ItemRank
    {
      get;
    }

    public char NameToken
    {
      get;
    }

    public char AddressToken
    {
      get;
    }

    internal DictionaryType OwningDictionaryType
    {
      get;
    }
  }
}
