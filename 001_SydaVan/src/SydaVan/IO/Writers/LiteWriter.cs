/*
 * A FileWriter holding file and table names and a SQLiteWriter, plus two name constants in which
 * EncodedFieldsName extends TwoDName.
 */
namespace SydaVan.IO.Writers
{
    using SydaVan.IO.Options;
    using SydaVan.LL.SQLite;

    /// <summary>
    /// SortWriter for Sqlite3 format output.
    /// </summary>
    public class LiteWriter : FileWriter
    {
        private string fileName;
        private string tableName;
        private const string EncodedFieldsName = "sft_2D_EncodedFields";
        private const string TwoDName = "sft_2D";
        private SQLiteWriter sqliteWriter;
    }
}
