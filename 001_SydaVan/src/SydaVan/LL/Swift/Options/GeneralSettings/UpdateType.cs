/*
 * Chooses whether updates are applied automatically or manually; Automatic is 0.
 */
namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    public enum UpdateType
    {
        Automatic,
        Manual
    }
}
