/*
 * Where the format appears in a CSV line listing: as a header, on each record, or not present.
 * AsHeader is 0.
 */
namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum FormatOnCSVLineListing
    {
        AsHeader,
        OnEachRecord,
        NotPresent
    }
}
