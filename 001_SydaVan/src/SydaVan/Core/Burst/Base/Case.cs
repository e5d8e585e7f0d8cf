/*
 * Holds process-wide static state for Case: three Set fields and a jagged char table.
 */
using SydaVan.Core.Burst.Resources;

namespace SydaVan.Core.Burst.Base
{
    public static class Case
    {
        static Set primarySet;
        static Set secondarySet;
        static Set tertiarySet;
        static char[][] charTable;
    }
}
