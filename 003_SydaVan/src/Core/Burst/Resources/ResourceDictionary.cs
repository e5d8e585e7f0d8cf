using System.Collections;
using System.Collections.Generic;
using SydaVan.Core.Burst.Name;

namespace SydaVan.Core.Burst.Resources
{
  /// <summary>
  /// A string-keyed DictionaryBase read back as WordMatch values. It also holds a dictionary type,
  /// key length bounds, split and keep sets and an id map.
  /// </summary>
  public class ResourceDictionary : DictionaryBase, IEnumerable
  {
    public DictionaryType DictionaryType;
    public int MinKeyLength;
    public int MaxKeyLength;
    private bool caseSensitive;
    private Set splitSet;
    private Set keepSet;
    private Dictionary<int, DictionaryDBItem> itemsById;

    /// <summary>
    /// A missing key reads as null; a stored value that is not a WordMatch throws
    /// InvalidCastException.
    /// </summary>
    public WordMatch this[string key]
    {
      get { return (WordMatch)Dictionary[key]; }
      set { Dictionary[key] = value; }
    }
  }
}
