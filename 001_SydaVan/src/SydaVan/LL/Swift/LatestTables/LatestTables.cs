/*
 * Holds Mailsort table prefixes and a date format as writable public statics, so any assignment
 * changes the value for every reader in the process.
 */
namespace SydaVan.LL.Swift.LatestTables
{
    public class LatestTables
    {
        public static string MailsortTablePrefix = "TABLEV";
        public static string MailsortTablePrefix2 = "T2V";
        public static string MailsortTablePrefixAC = "T4V";

        private static string versionToken1;
        private static string versionToken2;
        private static string versionToken3;

        public static string DATEFORMAT;
    }
}
