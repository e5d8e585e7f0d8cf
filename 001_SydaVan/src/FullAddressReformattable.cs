/*
 * Adapts an IFullAddress to the IUKAddressRefomattable shape by reading the address's fields on
 * each call and returning them as strings. The address's best format decides where the
 * concatenated building text goes: Department, Company, POBox or Building, and never to more than
 * one of them. Flat, Floor and Block depend on the PBO flag and on which locality and thoroughfare
 * fields are empty. The premise rule is a bit mask of which premise parts are present, and the
 * remaining members return constant null or true.
 */
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.PAF.Indexes;

/// <summary>This routine will put together addresses which are house numbers or QHs with following ranges
/// or billing addresses that include building names...</summary>
internal class FullAddressReformattable : IUKAddressRefomattable
{
    /// <summary>
    /// The wrapped address, set once by the constructor. Getters read it on every call instead of
    /// copying its values, so each result reflects the address's current contents.
    /// </summary>
    private IFullAddress fullAddress;

    public FullAddressReformattable(IFullAddress fullAddress)
    {
        this.fullAddress = fullAddress;
    }

    /// <summary>
    /// The premise rule of this address's building name, sub-building and building number.
    /// </summary>
    public int GetPremiseElemetRule()
    {
        return GetPremiseElemetRule(fullAddress.BuildingName, fullAddress.SubBuilding, fullAddress.BuildingNumber);
    }

    /// <summary>
    /// The premise rule, as UKCountry and StringReformattable give it: 1 for a building number,
    /// plus 2 for a building name, plus 4 for a sub-building name; 0 when none is present.
    /// </summary>
    public int GetPremiseElemetRule(string BN, string SBN, string BNum)
    {
        // Worked example: building name "Rose Court", no sub-building and number "12" give 1 | 2 =
        // 3. All three empty gives 0, and all three present gives 7.
        return (string.IsNullOrEmpty(BNum) ? 0 : 1) | (string.IsNullOrEmpty(BN) ? 0 : 2) | (string.IsNullOrEmpty(SBN) ? 0 : 4);
    }

    public int GetPremiseElemetRule(AddressChunk BN, AddressChunk SBN, AddressChunk BNum)
    {
        // A null chunk counts the same as an empty value, so it adds no bit.
        return GetPremiseElemetRule(BN == null ? null : BN.Value, SBN == null ? null : SBN.Value, BNum == null ? null : BNum.Value);
    }

    public bool ConcatIndicator
    {
        // Always true here, whereas StringReformattable returns true only when it has no job
        // title.
        get { return (true); }
    }

    public string JobTitle
    {
        get { return (null); }
    }

    /// <summary>
    /// Only the "M", "L" and "P" best formats move the concatenated building text out of Building
    /// into Department, Company or POBox, so these getters and Building stay in step.
    /// </summary>
    public string Department
    {
        get { return (BestFormatBuilding("M")); }
    }

    public string Company
    {
        get { return (BestFormatBuilding("L")); }
    }

    public string POBox
    {
        get { return (BestFormatBuilding("P")); }
    }

    private string BestFormatBuilding(string format)
    {
        // The match is exact and case-sensitive, so "m" does not select Department. A null best
        // format selects none of the three.
        if (fullAddress.BestFormat != null && fullAddress.BestFormat.Equals(format))
            return (fullAddress.ConcatenatedBuilding());
        return (null);
    }

    public string Block
    {
        get
        {
            // The building name becomes the block only when the dependent locality, the
            // double-dependent locality and both thoroughfares are all empty. If any of them is
            // present, the block is null.
            if (fullAddress.BuildingName.Length > 0 && fullAddress.DependantLocality.Length == 0
                && fullAddress.DoubleDependantLocality.Length == 0
                && fullAddress.DepThroughfareWhole.Length == 0
                && fullAddress.ThroughfareWhole.Length == 0)
                return (fullAddress.BuildingName.ToString());
            else
                return (null);
        }
    }

    public string Flat
    {
        get
        {
            // A null or empty description yields no flat; the first and last characters are read
            // below.
            if (!string.IsNullOrEmpty(fullAddress.FlatDescription))
            {
                // With PBO set, the description is returned whatever its shape.
                if (fullAddress.PBO)
                    return (fullAddress.FlatDescription.ToString());
                else
                {
                    string tf = fullAddress.FlatDescription.ToString();
                    char sf = tf[0];
                    char ef = tf[tf.Length - 1];
                    // Otherwise it must look like a short unit code. "12A" passes: it starts with
                    // a digit, ends with a letter and has three characters. "FLAT 3" fails on its
                    // first character, and "1234A" fails on its length of five.
                    if (char.IsDigit(sf) && char.IsLetter(ef) && tf.Length <= 4)
                        return (fullAddress.FlatDescription.ToString());
                }
            }
            return (null);
        }
    }

    public string Floor
    {
        get
        {
            // The floor is given only when PBO is not set.
            if (this.fullAddress.PBO == false)
                return (this.fullAddress.FlatFloor.ToString());
            else
                return (null);
        }
    }

    public string BuildingNumber
    {
        get
        {
            // A qualifying-house number takes precedence over the plain building number.
            if (fullAddress.QHBuildingNumber != null)
                return (fullAddress.QHBuildingNumber.ToString());
            else
                return (fullAddress.BuildingNumber.ToString());
        }
    }

    public string HouseRange
    {
        get
        {
            if (fullAddress.Range != null)
                return (fullAddress.Range.ToString());
            else
                return (null);
        }
    }

    public string QualifyingHouse
    {
        get { return (fullAddress.QHBuildingName.ToString()); }
    }

    public string Building
    {
        get
        {
            // Building is null whenever one of the three format getters already carries the
            // concatenated text, so that text is not output twice. Each check evaluates the
            // best-format match again.
            if (Department != null || Company != null || POBox != null)
                return (null);
            return (fullAddress.ConcatenatedBuilding());
        }
    }

    public string ThroughfareWhole
    {
        get
        {
            return (fullAddress.ThroughfareWhole.ToString());
        }
    }

    public string DependantThroughfareWhole
    {
        get
        {
            return (fullAddress.DepThroughfareWhole.ToString());
        }
    }

    public string EstateWhole
    {
        get
        {
            return fullAddress.EstateWhole.ToString();
        }
    }

    public string IndEstateWhole
    {
        get
        {
            return fullAddress.IndEstateWhole;
        }
    }

    public string DoubleDependantLocality
    {
        get
        {
            return (fullAddress.DoubleDependantLocality.ToString());
        }
    }

    /// <summary>
    /// The noise, area, province, country and other members from here down to CompleteRule are
    /// constant null in this adapter.
    /// </summary>
    public string DDLocalityNoise
    {
        get { return (null); }
    }

    public string DependantLocality
    {
        get
        {
            return (fullAddress.DependantLocality.ToString());
        }
    }

    public string DLocalityNoise
    {
        get { return ((null)); }
    }

    public string PostTown
    {
        get
        {
            return (fullAddress.PostTown.ToString());
        }
    }

    public string TownNoise
    {
        get { return (null); }
    }

    public string Area
    {
        get { return (null); }
    }

    public string AreaNoise
    {
        get { return (null); }
    }

    public string County
    {
        get { return (fullAddress.County.ToString()); }
    }

    public string CountyNoise
    {
        get { return (null); }
    }

    public string Outcode
    {
        get { return (fullAddress.Outcode.ToString()); }
    }

    public string Incode
    {
        get { return (fullAddress.Incode.ToString()); }
    }

    public string ZIPNoise
    {
        get { return (null); }
    }

    public string Province
    {
        get { return (null); }
    }

    public string ProvinceNoise
    {
        get { return (null); }
    }

    public string Country
    {
        get { return (null); }
    }

    public string CountryNoise
    {
        get { return (null); }
    }

    public string Extras
    {
        get { return (null); }
    }

    public string Drop
    {
        get { return (null); }
    }

    public string Unknown
    {
        get { return (null); }
    }

    public string CompleteRule
    {
        get { return (null); }
    }
}
