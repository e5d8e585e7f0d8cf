namespace SydaVan.LL.Utils
{
    /// <summary>
    /// Left-aligns text in a fixed-width field: padded with spaces on the right, cut at the width.
    /// </summary>
    public static class StringLeftAlign
    {
        public static string Align(string text, int width)
        {
            text = text ?? "";
            return text.Length > width ? text.Substring(0, width) : text.PadRight(width);
        }
    }
}
