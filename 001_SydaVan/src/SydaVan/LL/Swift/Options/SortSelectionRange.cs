/*
 * Way-sort range: EightySixWay at 0 is the default, FortyEightWay is 1, and each carries an
 * Abbreviation label.
 */
using System;
using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options
{
    [Serializable()]
    public enum SortSelectionRange
    {
        [Abbreviation("Standard 86 way-sort")]
        EightySixWay = 0,
        [Abbreviation("48 way-sort")]
        FortyEightWay = 1
    }
}
