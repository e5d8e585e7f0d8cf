/*
 * Serializable re-run choice: None 0, Bags 1 or Bundles 2, each carrying an Abbreviation label.
 */
using System;
using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    [Serializable()]
    public enum ReRunAs
    {
        [Abbreviation("No Re-run Required")]
        None = 0,
        [Abbreviation("Re-run as Bags")]
        Bags = 1,
        [Abbreviation("Re-run as Bundles")]
        Bundles = 2
    }
}
