namespace SydaVan.Core.PAF
{
    /// <summary>
    /// The splash screen as shared through SmallStatic.Splash.
    /// </summary>
    public interface ISplash
    {
    }
}
