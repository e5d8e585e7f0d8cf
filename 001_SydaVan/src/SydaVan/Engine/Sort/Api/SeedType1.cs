/*
 * Five explicitly numbered values, 0 to 4, listed out of numeric order.
 */
namespace SydaVan.Engine.Sort.Api
{
    public enum SeedType1
    {
        DsaAdMail = 2,
        RmDigitalStamp = 3,
        RmMailmark = 0,
        RmWholesale = 1,
        SmBusiness = 4
    }
}
