using System;

namespace SydaVan.Core.Burst.Resources
{
  /// <summary>
  /// Folders the burst resources are read from. DB cuts the last 7 characters off the address
  /// directory (its "Address" folder name) before appending the data folder code; the general
  /// modules (Domains.xml, Numerics.xml, ...) are appended to ResourceDirectory as they are.
  /// </summary>
  public static class Parameters
  {
    public static string ResourceDirectory = AppDomain.CurrentDomain.BaseDirectory;
    public static string AddressResourceDirectory = AppDomain.CurrentDomain.BaseDirectory + "Address";
  }

  /// <summary>
  /// A string key of a resource row.
  /// </summary>
  public class String_SK
  {
    public string Value;

    public String_SK(string value)
    {
      Value = value;
    }
  }

  public class Pair<K, V>
  {
    public K Key;
    public V Value;

    public Pair(K key, V value)
    {
      Key = key;
      Value = value;
    }
  }

  /// <summary>
  /// Thrown when the first BFPO format of the UK resources is not the "BFPO" one.
  /// </summary>
  public class Is1StBFPOFormat : Exception
  {
    public Is1StBFPOFormat() : base("The first BFPO format must be the BFPO format.") { }
  }

  public class NoiseItem : DictionaryDBItem { }

  public class AndItem : DictionaryDBItem { }

  public class TerritoryItem : DictionaryDBItem { }

  public class ContentiousItem : DictionaryDBItem { }
}

namespace SydaVan.Core.Burst.Resources.Address
{
  /// <summary>
  /// The address resource texts (rows of tab separated fields, one row a line, for the
  /// dictionaries; the characters themselves for the sets). The texts are not in the repository,
  /// so each is empty.
  /// </summary>
  public static class Resources
  {
    public static string Country = "";
    public static string CountryDependency = "";
    public static string CountryTraceElement = "";
    public static string CountryTracePostcode = "";
    public static string Split = "";
    public static string ResourceSplit = "";
    public static string SplitKeep = "";
    public static string SplitAttached = "";
    public static string SecondarySplit = "";
    public static string Punctuations = "";
  }
}
