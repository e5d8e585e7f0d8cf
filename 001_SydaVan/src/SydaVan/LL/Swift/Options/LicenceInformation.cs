/*
 * Holds one shared, writable LicenceInfo for the whole process; the field has no initialiser.
 */
namespace SydaVan.LL.Swift.Options
{
    public static class LicenceInformation
    {
        public static Cysalin.LimeLicense.LicenceInfo LicenceInfo;
    }
}
