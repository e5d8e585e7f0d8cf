/*
 * Process-wide static holders for separators, match rules and a default address style.
 */
namespace SydaVan.Core.Matching
{
    public static class Resources
    {
        static char[] separators;
        public static MatchRules MatchRules;
        public static SydaVan.Core.Burst.Address.Styling DefaultStyle;
    }
}
