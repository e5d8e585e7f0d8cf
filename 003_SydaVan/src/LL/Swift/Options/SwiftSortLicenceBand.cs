/*
 * Declares an empty class that has no members, so only its type can be used.
 */
namespace SydaVan.LL.Swift.Options
{
    public class SwiftSortLicenceBand
    {
    }
}
