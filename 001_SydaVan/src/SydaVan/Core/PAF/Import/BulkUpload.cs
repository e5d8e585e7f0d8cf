/*
 * Holds a SqlBulkCopy that starts as null, plus a public SqlConnection and connection string.
 */
using System.Data.SqlClient;
namespace SydaVan.Core.PAF.Import
{
    public class BulkUpload
    {
        SqlBulkCopy bulkCopy = null;
        public SqlConnection m_SqlConnection;
        public string m_connectionString;
    }
}
