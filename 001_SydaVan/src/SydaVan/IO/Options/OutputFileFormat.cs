/*
 * Six formats numbered 0 to 5, with None as the default.
 */
namespace SydaVan.IO.Options
{
    public enum OutputFileFormat
    {
        None,
        FixedWidth,
        Delimited,
        Dbf,
        Sqlite,
        Xml
    }
}
