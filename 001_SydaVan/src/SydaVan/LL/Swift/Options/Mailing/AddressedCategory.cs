using System;

using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.Mailing
{
    /// <summary>
    /// Partial maps to UseSortResult.UnverifiedPartiallyAddressed in name only; the values are kept
    /// fixed because the enum is serializable.
    /// </summary>
    [Serializable()]
    public enum AddressedCategory
    {
        /// <summary>
        ///     Fully addressed mail pieces.
        /// </summary>
        [Abbreviation("Full")]
        StandardAddressedMail=0,

        /// <summary>
        ///     Unverified partially addressed mail pieces.
        /// </summary>
        [Abbreviation("Partial")]
        PartiallyAddressedMail=1
    }
}
