/*
 * Nests PostCodeStatus in Match; each member has an explicit value, so reordering the members
 * keeps their numbers.
 */
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.Burst.Resources;

namespace SydaVan.Core.Burst.Address.UK_Culture.UK
{
    public static class Match
    {

        public enum PostCodeStatus
        {
            Full = 80,
            Outcode = 79,
            None = 88
        }
    }
}
