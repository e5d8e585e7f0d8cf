/*
 * Flags enum in which Business and None both equal 0, while Penniless, Tariff1 and Tariff2 are
 * single bits that can be combined.
 */
using System;

using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.DSAs
{
    [Serializable()]
    [Flags]
    public enum UKMailRejectTariff
    {
        [Abbreviation("Bus")]
        Business =0,
        [Abbreviation("Eco")]
        Economy =1,
        None = 0,
        Penniless = 2,
        Tariff1 = 4,
        Tariff2 = 8
    }
}
