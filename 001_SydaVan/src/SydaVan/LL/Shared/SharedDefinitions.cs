/*
 * These static fields are neither readonly nor const, so any code may change them; until they are
 * assigned, the arrays are null and the lengths are 0.
 */
namespace SydaVan.LL.Shared
{
    public static class SharedDefinitions
    {
        public static char[] INVALID_FILE_CHARS;
        public static char[] INVALID_FILEROOT_CHARS;
        public static int ACCOUNTNUMBER_LENGTH;
        public static int ACCOUNTNAME_LENGTH;
        public static int POSTERNAME_LENGTH;
        public static int POSTERADDRESS_LENGTH;
        public static int POSTERPC_LENGTH;
        public static int CELLREF_LENGTH;
        public static int TNT_ACCOUNTNUMBER_LENGTH;
        public static int TNT_DUMMYEMANIFEST_LENGTH;
    }
}
