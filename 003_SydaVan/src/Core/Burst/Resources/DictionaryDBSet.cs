/*
 * Groups dictionary entries in an array under a defining item, serialized field by field through
 * protobuf-net.
 */
using ProtoBuf;

namespace SydaVan.Core.Burst.Resources
{
  [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
  public class DictionaryDBSet
  {
    internal DictionaryDBItem[] items;

    public DictionaryDBItem DefiningItem
    {
      get;
    }

    public int Length
    {
      get;
    }

    /// <summary>
    /// Reads and writes the array directly, so an index outside 0 to items.Length-1 throws
    /// IndexOutOfRangeException.
    /// </summary>
    protected internal DictionaryDBItem this[int i]
    {
      get { return items[i]; }
      set { items[i] = value; }
    }
  }
}
