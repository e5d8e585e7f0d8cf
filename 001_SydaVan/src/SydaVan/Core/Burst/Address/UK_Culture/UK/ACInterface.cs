/*
 * Declares ACSettings and a static Functions class in the same namespace. ACSettings has the same
 * formatting flags, casing and line limits as Formatter.Settings except DropOrg.
 */
using SydaVan.Core.Burst.Address.UK_Culture.UK;

namespace SydaVan.Core.Burst.Address.UK_Culture.UK
{
    public class ACSettings
    {
            public bool OfficalStyling;
            public bool UppercasePostalTown;
            public bool RemoveProviceNoise;
            public bool RemoveMailingCountry;
            public bool SplitLines;
            public bool JoinLines;
            public bool DropDepartment;
            public bool DropExtras;
            public bool AllowCountryDrop;
            public bool AllowCountyDrop;
            public bool AllowLocailtyDrop;
            public bool AllowCompanyDrop;
            public bool AllowDeptDrop;
            public bool AllowExtrasDrop;
            public Base.Styling.CasingType Casing;
            public int Lines;
            public int LineLength;
    }
}

namespace SydaVan.Core.Burst.Address.UK_Culture.UK
{
    public static class Functions
    {
        /// <summary>
        /// Created once when Functions is first initialised and then shared by every caller in the
        /// process.
        /// </summary>
        static UKCountry country = new UKCountry();
    }
}
