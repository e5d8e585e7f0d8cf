namespace SydaVan.Core.Common.String
{
  /// <summary>
  /// String helpers used by the burst resources.
  /// </summary>
  public static class StringExtensions
  {
    public static bool IsEmpty(this string value)
    {
      return value == null || value.Length == 0;
    }

    public static string RemoveTrailingFolderSeparator(this string value)
    {
      return value.TrimEnd('\\', '/');
    }

    /// <summary>
    /// Trims the value and folds every run of whitespace inside it into one space.
    /// </summary>
    public static string StripDirtyWhitespace(this string value)
    {
      return value == null ? null : System.Text.RegularExpressions.Regex.Replace(value.Trim(), @"\s+", " ");
    }
  }
}
