/*
 * One process-wide static int, which is 0 until some code assigns it.
 */
namespace SydaVan.IO.Columns
{
    public class SimpleStructure
    {
        public static int NotTruncated;
    }
}
