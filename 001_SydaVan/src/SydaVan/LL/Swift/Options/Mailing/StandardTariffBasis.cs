/*
 * Basis of the standard tariff: Stamps at 0 or Account at 1.
 */
namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum StandardTariffBasis
    {
        Stamps=0,
        Account=1,
    }
}
