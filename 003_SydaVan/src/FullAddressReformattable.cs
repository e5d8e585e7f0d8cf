/*
 * Adapts an IFullAddress to the UK reformatting interface. BestFormat decides where the
 * concatenated building goes: "M" sends it to Department, "L" to Company, "P" to POBox, and any
 * other code to Building, so exactly one of the four gets it. The thoroughfare and postcode are
 * reshaped as shown below, and most other parts are fixed empty strings.
 */
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.PAF.Indexes;

internal class FullAddressReformattable : IUKAddressRefomattable
{
  private IFullAddress fullAddress;

  public bool ConcatIndicator => fullAddress.ConcatIndicator;

  public string JobTitle => "";

  public string Department
  {
    get
    {
      // These checks call Equals on BestFormat, so it must not be null.
      if (fullAddress.BestFormat.Equals("M"))
      {
        return fullAddress.ConcatenatedBuilding();
      }
      return "";
    }
  }

  public string Company
  {
    get
    {
      if (fullAddress.BestFormat.Equals("L"))
      {
        return fullAddress.ConcatenatedBuilding();
      }
      return "";
    }
  }

  public string POBox
  {
    get
    {
      if (fullAddress.BestFormat.Equals("P"))
      {
        return fullAddress.ConcatenatedBuilding();
      }
      return "";
    }
  }

  public string Block => "";

  public string Flat => fullAddress.SubBuilding;

  public string Floor => "";

  public string BuildingNumber => fullAddress.BuildingNumber;

  public string HouseRange => "";

  public string QualifyingHouse => "";

  public string Building
  {
    get
    {
      if (fullAddress.BestFormat.Equals("M") || fullAddress.BestFormat.Equals("L") || fullAddress.BestFormat.Equals("P"))
      {
        return "";
      }
      return fullAddress.ConcatenatedBuilding();
    }
  }

  public string ThroughfareWhole
  {
    get
    {
      // A thoroughfare of "High Street" with a dependent thoroughfare of "Mill Lane" gives "High
      // Street,Mill Lane", with no space after the comma; DependantThroughfare must not be null.
      if (fullAddress.DependantThroughfare.Length > 0)
      {
        return fullAddress.ThroughFare + "," + fullAddress.DependantThroughfare;
      }
      return fullAddress.ThroughFare;
    }
  }

  public string DependantThroughfareWhole => "";

  public string EstateWhole => "";

  public string IndEstateWhole => "";

  public string DoubleDependantLocality => "";

  public string DDLocalityNoise => "";

  public string DependantLocality => "";

  public string DLocalityNoise => "";

  public string PostTown => fullAddress.PostTown;

  public string TownNoise => "";

  public string Area => "";

  public string AreaNoise => "";

  public string County => fullAddress.County;

  public string CountyNoise => "";

  public string Outcode
  {
    get
    {
      // Only a postcode with exactly one space splits into two parts: "AB1 2CD" gives "AB1", while
      // "AB12CD" (one part) or "AB1  2CD" (three parts) gives an empty string.
      string[] array = fullAddress.Postcode.Split(' ');
      if (array.Length == 2)
      {
        return array[0];
      }
      return "";
    }
  }

  public string Incode
  {
    get
    {
      // Same rule as Outcode, taking the second part.
      string[] array = fullAddress.Postcode.Split(' ');
      if (array.Length == 2)
      {
        return array[1];
      }
      return "";
    }
  }

  public string ZIPNoise => "";

  public string Province => "";

  public string ProvinceNoise => "";

  public string Country => "";

  public string CountryNoise => "";

  public string Extras => "";

  public string Drop => "";

  public string Unknown => "";

  public string CompleteRule => "";
}
