/*
 * Holds a line buffer, table maps, and file and table names, plus two name constants.
 */
namespace SydaVan.IO.Writers
{
    using SydaVan.IO.Options;
    using SydaVan.LL.Utilities;
    using System.Text;

    /// <summary>
    /// SortWriter for Fixed Width sorted output.
    /// </summary>
    public class FixedWriter : FileWriter
    {
        private StringBuilder lineBuffer;
        private SimpleDataTableMapCollection tableMaps;
        private string fileName;
        private string tableName;
        /// <summary>
        /// The encoded-fields name is the other constant with _EncodedFields appended.
        /// </summary>
        private const string EncodedFieldsName = "sft_2D_EncodedFields";
        private const string TwoDName = "sft_2D";
    }
}
