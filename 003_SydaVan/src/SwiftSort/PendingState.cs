namespace SydaVan.SwiftSort
{
  /// <summary>
  /// Changes made while a run is in progress, held until the run ends.
  /// </summary>
  public class PendingState
  {
  }
}
