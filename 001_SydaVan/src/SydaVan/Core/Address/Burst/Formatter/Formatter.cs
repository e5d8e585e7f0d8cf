/*
 * Holds the state for producing formatted address lines from an IUKAddressRefomattable: a nested
 * Settings object of public flags and limits, a UKCountry, the address itself and a list of output
 * lines. Settings is a plain field bag, so any field a caller leaves unset keeps its C# default of
 * false, 0 or CleansedUpper, the zero value of CasingType.
 */
using System.Collections.Generic;
using SydaVan.Core.Burst.Base;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.PAF;
using SydaVan.Core.Burst.Address;

namespace SydaVan.Core.Address.Burst.Formatter
{
    /// <summary>
    /// Formattor takes IUKAddressReformottable object and settings pointers and produces an address
    /// </summary>
    public class Formatter
    {
        Settings settings;
        UKCountry country;
        IUKAddressRefomattable address;
        /// <summary>
        /// Created empty for each Formatter instance, so one formatter's lines are never shared
        /// with another.
        /// </summary>
        List<string> lines = new List<string>();

        #region Settings Class

        public class Settings
        {
            public bool OfficalStyling;
            public bool UppercasePostalTown;
            public bool RemoveProviceNoise;
            public bool RemoveMailingCountry;
            public bool SplitLines;
            public bool JoinLines;
            public bool DropOrg;
            public bool DropDepartment;
            public bool DropExtras;
            public SydaVan.Core.Burst.Base.Styling.CasingType Casing;
            public bool AllowCountryDrop;
            public bool AllowCountyDrop;
            public bool AllowLocailtyDrop;
            public bool AllowCompanyDrop;
            public bool AllowDeptDrop;
            public bool AllowExtrasDrop;
            /// <summary>
            /// PAF.Functions.defaultSettings leaves Lines and LineLength at 0.
            /// </summary>
            public int Lines;
            public int LineLength;
        }

        #endregion
    }
}
