/*
 * Two static strings shared across the process, one private and one public.
 */
namespace SydaVan.LL.FutureTables
{
    public class FutureTables
    {
        private static string tablesFolder;
        public static string _mailsortTablePrefix;
    }
}
