namespace SydaVan.UI.Wrappers.Settings
{
    /// <summary>
    /// Saved screen state of the 2D barcode text form (fm2Dtext).
    /// </summary>
    public class DsaTextState
    {
    }
}
