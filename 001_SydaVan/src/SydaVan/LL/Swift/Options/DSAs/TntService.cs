/*
 * Selects a TNT service level; only PremierMonday carries a Description attribute.
 */
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.DSAs
{
    public enum TntService
    {
        Standard = 0,
        Premier = 1,
        [Description("Premier Monday")]
        PremierMonday=2

    }
}
