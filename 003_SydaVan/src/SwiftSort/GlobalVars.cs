using SydaVan.Engine.Sort.Api.UseReport;

namespace SydaVan.SwiftSort
{
  /// <summary>
  /// Values shared by the program's forms.
  /// </summary>
  public static class GlobalVars
  {
    /// <summary>
    /// Extension of the Mailsort tables that the universal sort engine writes.
    /// </summary>
    public static readonly string SorterExtUniversal = PostalSortUSE.USEMailsortTableExtension;
  }
}
