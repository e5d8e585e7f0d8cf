/*
 * Each writer holds its own connection, parameter list, table name, path and record count, while
 * Password and PipeToken are static and so shared by every instance.
 */
namespace SydaVan.LL.SQLite
{
    using System.Collections.Generic;
    using System.Data.SQLite;

    public class CIPWriter
    {
        private string databasePath;
        public static string Password;
        private SQLiteConnection connection;
        private List<SQLiteParameter> parameters;
        private string tableName;
        /// <summary>
        /// Each prefix is four characters long and ends in a hyphen.
        /// </summary>
        public const string PafPrefix = "Paf-";
        public const string DpsPrefix = "Dps-";
        public const string ParseNamePrefix = "PrN-";
        public const string ParseAddressPrefix = "PrA-";
        public const string SuppressPrefix = "Sup-";
        private int recordCount;
        public static string PipeToken;
    }
}
