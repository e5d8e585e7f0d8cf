/*
 * A FileWriter1 that holds one SQLiteWriter in a private field.
 */
namespace SydaVan.Engine.Sort.Api.Writers
{
    using SydaVan.LL.SQLite;
    using SydaVan.LL.Swift.Options;

    public class LiteWriter1 : FileWriter1
    {
        private SQLiteWriter sqliteWriter;
    }
}
