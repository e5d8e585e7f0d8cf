/*
 * Sustainable mail level, from Standard at 0 to Intermediate at 2. Entry and Intermediate carry
 * display descriptions, and Intermediate also has an abbreviation.
 */
using System.ComponentModel;
using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum SustainableMail
    {
        Standard = 0,
        [Description("Entry Level")]
        Entry = 1,
        [Abbreviation("Inter")]
        [Description("Intermediate Level")]
        Intermediate = 2
    }
}
