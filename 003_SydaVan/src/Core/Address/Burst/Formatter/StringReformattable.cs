/*
 * Exposes address parts kept as private strings through the UK reformatting interface, where many
 * members are fixed empty strings and several share one field. Nothing here parses or validates
 * values; each property hands back its field as stored.
 */
using SydaVan.Core.Burst.Address.UK_Culture.UK;

namespace SydaVan.Core.Address.Burst.Formatter
{
  public class StringReformattable : IUKAddressRefomattable
  {
    private string flat;
    private string doubleDependantLocality;
    private string dependantLocality;
    private string postTown;
    private bool concatIndicator;
    private string block;
    private string area;
    private string completeRule;
    private string county;
    private string postcode;
    private string throughfare;
    private string building;
    private string estate;
    private string otherValue1;
    private string extras;
    private string country;
    private string otherValue2;

    public string Area => area;

    /// <summary>
    /// Every noise member, and Company, Department, Floor and the other members written as "",
    /// always return an empty string, so consumers never see a value for those parts.
    /// </summary>
    public string AreaNoise => "";

    public string Block => block;

    public string Building => building;

    public string Company => "";

    public string CompleteRule => completeRule;

    public bool ConcatIndicator => concatIndicator;

    public string Country => country;

    public string CountryNoise => "";

    public string County => county;

    public string CountyNoise => "";

    public string DoubleDependantLocality => doubleDependantLocality;

    public string DDLocalityNoise => "";

    public string DependantLocality => dependantLocality;

    public string DLocalityNoise => "";

    public string Department => "";

    /// <summary>
    /// Drop, Extras and Unknown all read extras, so they always return the same text.
    /// </summary>
    public string Drop => extras;

    public string EstateWhole => estate;

    public string Extras => extras;

    public string Flat => flat;

    public string Floor => "";

    public string BuildingNumber => "";

    public string HouseRange => "";

    public string IndEstateWhole => "";

    public string JobTitle => "";

    public string POBox => "";

    /// <summary>
    /// Province reads country, so it always equals Country.
    /// </summary>
    public string Province => country;

    public string ProvinceNoise => "";

    public string DependantThroughfareWhole => "";

    public string QualifyingHouse => "";

    public string ThroughfareWhole => throughfare;

    public string PostTown => postTown;

    public string TownNoise => "";

    public string Unknown => extras;

    public string ZIPNoise => "";

    /// <summary>
    /// Outcode and Incode both come from the single postcode field, which Utils splits with a space
    /// as the separator.
    /// </summary>
    public string Outcode => Utils.LeftOf(postcode, " ");

    public string Incode => Utils.RightOf(postcode, " ");
  }
}
