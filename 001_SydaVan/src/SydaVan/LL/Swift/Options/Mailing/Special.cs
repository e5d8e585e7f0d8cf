/*
 * Special mailing option. None is 0, and WithResponse has an Abbreviation that contains a space.
 */
using SydaVan.LL.Helpers;

namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum Special  // previously known as spebupo
    {
        None,
        Multistage,

        [Abbreviation("With Response")]
        WithResponse
    }
}
