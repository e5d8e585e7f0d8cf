using System;

using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.DSAs
{
    /// <summary>
    /// The abbreviations "Bus" and "Eco" are the short forms of these tariffs.
    /// </summary>
    [Serializable()]
    public enum UKMailRejectTariff
    {
        [Abbreviation("Bus")]
        Business =0,
        [Abbreviation("Eco")]
        Economy =1
    }
}
