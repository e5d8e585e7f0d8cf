/*
 * A FileWriter that holds one SQLiteWriter in a private field.
 */
namespace SydaVan.Engine.Sort.Api.Writers
{
    using SydaVan.LL.SQLite;
    using SydaVan.LL.Swift.Options;

    public class LiteWriter : FileWriter
    {
        private SQLiteWriter sqliteWriter;
    }
}
