/*
 * One process-wide static slot for an ISplash, null until some code assigns it.
 */
namespace SydaVan.Core.PAF.Resources
{
    public static class SmallStatic
    {
        public static ISplash Splash;
    }
}
