/*
 * Holds the default Formatter.Settings used within the assembly.
 */
using System.Data.SQLite;
using SydaVan.Core.Address.Burst.Formatter;

namespace SydaVan.Core.PAF
{
    public static class Functions
    {
        /// <summary>
        /// DropOrg, DropDepartment and DropExtras stay false, and Lines and LineLength stay 0.
        /// Because this is one shared static instance, any change to its fields is seen by every
        /// later reader.
        /// </summary>
        internal static Formatter.Settings defaultSettings = new Formatter.Settings { OfficalStyling = true, UppercasePostalTown = false, RemoveProviceNoise = true, RemoveMailingCountry = true, JoinLines = false, SplitLines = false, Casing = SydaVan.Core.Burst.Base.Styling.CasingType.CleansedNatural, AllowLocailtyDrop = true, AllowCountryDrop = true, AllowCountyDrop= true, AllowCompanyDrop=true, AllowDeptDrop=true, AllowExtrasDrop=true };
    }
}
