using SydaVan.Core.Burst.Name.Word;
using SydaVan.Core.Hierarchy;
using System.Collections;
using System.Collections.Generic;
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

    public WordMatch this[string key]
    {
      // This is a fake indexer because it seems to me that Dictionary implements this interface
      // specifically to packout the custom Items object in the case that ther might be
      // multiple values with the same key - this doesn't happen with the Resource objects
      get
      {
        // Always returns null and the setter discards the value; lookups by string key through
        // this indexer never find anything.
        return (null);
      }

      set
      {
      }
    }
  }
}
