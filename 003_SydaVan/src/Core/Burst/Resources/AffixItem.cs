/*
 * A dictionary entry for an affix, adding a linked SocStatItem, merit and status text, a
 * take-title flag, male and female title forms and a description.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class AffixItem : DictionaryDBItem
  {
    public SocStatItem SocialStatus;

    public override string Tidied
    {
      get;
    }

    public string Merit
    {
      get;
    }

    public string AffixStatus
    {
      get;
    }

    public bool TakeTitle
    {
      get;
    }

    public string MaleTitle
    {
      get;
    }

    public string FemaleTitle
    {
      get;
    }

    public string Description
    {
      get;
    }
  }
}
