namespace SydaVan.LL.TSBdataReader
{
    /// <summary>
    /// Odbc selects a database reader and Text selects a file reader.
    /// </summary>
    public class ReaderEnums
    {
        public enum ReaderType
        {
            Odbc,
            Text,
            /// <summary>
            /// A text file read through a user-defined (customised) definition.
            /// </summary>
            Customised
        }
    }
}
