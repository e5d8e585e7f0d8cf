/*
 * Action taken on truncation: Warn at 0, which is the default, Allow at 1 or Block at 2.
 */
namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum TruncationAction
    {
        Warn = 0,
        Allow = 1,
        Block = 2
    }
}
