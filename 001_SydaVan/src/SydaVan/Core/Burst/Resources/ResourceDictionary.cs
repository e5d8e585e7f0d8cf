using System.Collections;
using System.Collections.Generic;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using System.Xml.Serialization;
using ProtoBuf;


namespace SydaVan.Core.Burst.Resources
{
  public class ResourceDictionary : DictionaryBase, IEnumerable
  {
    public DictionaryType DictionaryType;
    /// <summary>
    /// The sentinels start inverted so the first key stored sets both bounds. Until then Min is
    /// greater than Max.
    /// </summary>
    public int MinKeyLength = int.MaxValue;
    public int MaxKeyLength = int.MinValue;
    bool caseSensitive = false;
    Set splitSet;
    Set keepSet;
    Dictionary<int, DictionaryDBItem> itemsById;

    /// <summary>
    /// Header information of a resource file, set when the dictionary is read by GetType.
    /// </summary>
    public string Description, BuildDate, Notice, ExtraInfo, VersionNumber;

    /// <summary>
    /// The characters kept when words are split (the Keep set of the loaded resource).
    /// </summary>
    public Set keepchars;

    /// <summary>
    /// Loaded resource files by path, so each file is read once for all of its sections.
    /// </summary>
    static Dictionary<string, UKAddressResourceLoader> loadedFiles = new Dictionary<string, UKAddressResourceLoader>();

    public ResourceDictionary()
    {
    }

    /// <summary>
    /// Builds the dictionary from resource text: one row a line, fields separated by tabs, the
    /// first field being the key.
    /// </summary>
    public ResourceDictionary(string resourceText)
    {
      Load(resourceText);
    }

    public ResourceDictionary(ResourceLoader.Resource resource)
    {
      Load(resource);
    }

    public WordMatch this[string key]
    {
      // A missing key returns null.
      get { return (WordMatch)Dictionary[caseSensitive ? key : key.ToUpper()]; }
      set { Dictionary[caseSensitive ? key : key.ToUpper()] = value; }
    }

    /// <summary>
    /// The rows as format/character-set pairs: the key of each row with the set of the characters
    /// of its first field, in the order the rows were loaded.
    /// </summary>
    public List<Pair<String_SK, Set>> ZipFormatsDictionary
    {
      get
      {
        List<Pair<String_SK, Set>> formats = new List<Pair<String_SK, Set>>();
        foreach (DictionaryDBItem item in items)
          formats.Add(new Pair<String_SK, Set>(new String_SK(item.ValueNaturalCased), new Set(item.Fields.Length > 0 ? item.Fields[0] : "")));
        return formats;
      }
    }

    List<DictionaryDBItem> items = new List<DictionaryDBItem>();

    /// <summary>
    /// The loaded rows in file order.
    /// </summary>
    public List<DictionaryDBItem> Items
    {
      get { return items; }
    }

    public void Load(string resourceText)
    {
      Load(new ResourceLoader.Resource { Type = DictionaryType, Dict = Rows(resourceText) });
    }

    /// <summary>
    /// The rows of resource text: one a line, fields separated by tabs; blank lines are skipped.
    /// </summary>
    internal static List<ResourceLoader.ResourceItem> Rows(string resourceText)
    {
      List<ResourceLoader.ResourceItem> rows = new List<ResourceLoader.ResourceItem>();
      foreach (string line in (resourceText ?? "").Split('\n'))
        if (line.Trim().Length > 0)
          rows.Add(new ResourceLoader.ResourceItem { Item = line.Trim('\r', '\n').Split('\t') });
      return rows;
    }

    /// <summary>
    /// Adds the rows of a loaded resource; each row becomes the item class of the resource's
    /// dictionary type, keyed by its first column.
    /// </summary>
    public void Load(ResourceLoader.Resource resource)
    {
      if (resource == null)
        return;
      DictionaryType = resource.Type;
      caseSensitive = resource.CaseSensitive;
      splitSet = resource.Split;
      keepSet = keepchars = resource.Keep;
      if (resource.Dict == null)
        return;
      foreach (ResourceLoader.ResourceItem row in resource.Dict)
      {
        if (row.Item == null || row.Item.Length == 0)
          continue;
        DictionaryDBItem item = NewItem(resource.Type);
        item.ValueNaturalCased = row.Item[0];
        item.ValueUpperCased = row.Item[0].ToUpper();
        item.Fields = new string[row.Item.Length - 1];
        System.Array.Copy(row.Item, 1, item.Fields, 0, item.Fields.Length);
        items.Add(item);
        string key = caseSensitive ? item.ValueNaturalCased : item.ValueUpperCased;
        if (key.Length < MinKeyLength)
          MinKeyLength = key.Length;
        if (key.Length > MaxKeyLength)
          MaxKeyLength = key.Length;
        this[key] = new WordMatch { Value = key, DBItem = item, NextItems = item.NextItems };
      }
    }

    static DictionaryDBItem NewItem(DictionaryType type)
    {
      switch (type)
      {
        case DictionaryType.SalutRules: return new SalutRulesItem();
        case DictionaryType.Styling: return new StylingItem();
        case DictionaryType.SocStat: return new SocStatItem();
        case DictionaryType.NameBase: return new NameBaseItem();
        case DictionaryType.Hazards: return new HazardItem();
        case DictionaryType.MissSpell: return new MissSpellItem();
        case DictionaryType.Affix: return new AffixItem();
        case DictionaryType.Forename: return new ForenameItem();
        case DictionaryType.Noise: return new NoiseItem();
        case DictionaryType.And: return new AndItem();
        case DictionaryType.Title: return new TitleItem();
        case DictionaryType.TitleInformation: return new TitleInformationItem();
        case DictionaryType.Preposition: return new PrepositionItem();
        case DictionaryType.Territory: return new TerritoryItem();
        case DictionaryType.Surname: return new SurnameItem();
        case DictionaryType.Contentious: return new ContentiousItem();
        case DictionaryType.Country: return new CountryItem();
        case DictionaryType.UKJoinLinesDictionary:
        case DictionaryType.UKSplitLinesDictionary: return new UKSplitJoinLineInformation();
        case DictionaryType.UKTown: return new UKTownItem();
        case DictionaryType.UKCoSign: return new UKCoSignItem();
        case DictionaryType.UKCountryTraceElement: return new CountryTraceElementItem();
        case DictionaryType.UKNumericFormats: return new UKNumericFormatItem();
        case DictionaryType.UKCompanyKnown: return new UKCompanyKnownItem();
        case DictionaryType.UKTownFinder: return new UKTownFinderItem();
        case DictionaryType.UKAlias: return new UKAliasItem();
        case DictionaryType.UKAnd: return new UKAndItem();
        case DictionaryType.UKRule: return new UKRuleItem();
        case DictionaryType.TLD: return new TLDItem();
        case DictionaryType.Domain: return new DomainInfoItem();
        case DictionaryType.Test: return new TestItem();
      }
      return type > DictionaryType.Country && type < DictionaryType.UKRule ? new CountrySpecificInfomationItem() : new DictionaryDBItem();
    }

    /// <summary>
    /// Reads "path[:section]" from a resource file (a serialized UKAddressResourceLoader): the
    /// named section's dictionary, or with no section an empty dictionary carrying the file's
    /// header information.
    /// </summary>
    public static ResourceDictionary GetType(string pathAndSection)
    {
      int colon = pathAndSection.LastIndexOf(':');
      bool hasSection = colon > 0 && pathAndSection.IndexOfAny(new char[] { '\\', '/' }, colon) < 0 && colon != 1;
      string path = hasSection ? pathAndSection.Substring(0, colon) : pathAndSection;
      UKAddressResourceLoader file;
      lock (loadedFiles)
      {
        if (!loadedFiles.TryGetValue(path, out file))
        {
          using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            file = ProtoBuf.Serializer.Deserialize<UKAddressResourceLoader>(fs);
          loadedFiles[path] = file;
        }
      }
      ResourceDictionary result = new ResourceDictionary();
      if (hasSection)
      {
        ResourceLoader.Resource resource;
        // A section the file does not hold gives an empty dictionary.
        if (file.Sections != null && file.Sections.TryGetValue(pathAndSection.Substring(colon + 1), out resource))
          result.Load(resource);
      }
      if (file.Version != null)
      {
        result.Description = file.Version.Desc;
        result.BuildDate = file.Version.BuildDate;
        result.Notice = file.Version.Notice;
        result.ExtraInfo = file.Version.ExtraInfo;
        result.VersionNumber = file.Version.VersionNumber;
      }
      return result;
    }
  }
}
