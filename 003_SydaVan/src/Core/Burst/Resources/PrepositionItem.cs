/*
 * A preposition entry with its own Tidied form and flags for joined, hyphenated, surname and
 * territory use.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class PrepositionItem : DictionaryDBItem
  {
    public override string Tidied
    {
      get;
    }

    public bool Joined
    {
      get;
    }

    public bool Hyphenated
    {
      get;
    }

    public bool Surname
    {
      get;
    }

    public bool Territory
    {
      get;
    }
  }
}
