/*
 * Result of validating a batch reference; OK is the default value 0, followed by two kinds of
 * failure.
 */
namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum BatchRefValidated
    {
        OK,
        ProjectFail,
        TextFail
    }
}
