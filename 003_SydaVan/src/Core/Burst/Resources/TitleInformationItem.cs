/*
 * Details for a title: status, gender and marital codes, noise flags, salutation and talk styles,
 * and a linked SocStatItem.
 */
namespace SydaVan.Core.Burst.Resources
{
  public class TitleInformationItem : DictionaryDBItem
  {
    public SocStatItem SocialStatus;
    private string titleText;
    private string statusText;

    public string Title
    {
      get;
    }

    /// <summary>
    /// Hides the base char Status, so the static type of the reference decides which one a caller
    /// reads.
    /// </summary>
    public new string Status
    {
      get;
    }

    public char Gender
    {
      get;
    }

    public char Marital
    {
      get;
    }

    public bool TitNoise
    {
      get;
    }

    public bool SalNoise
    {
      get;
    }

    public string SalTitle
    {
      get;
    }

    public string SalStyle
    {
      get;
    }

    public string TalkStyle
    {
      get;
    }
  }
}
