/*
 * Members start at 1, so default(Level), which is 0, matches no member.
 */
using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum Level
    {
        [Abbreviation("1st")]
        First=1,
        [Abbreviation("2nd")]
        Second=2,
        [Abbreviation("Eco")]
        Economy=3
    }
}
