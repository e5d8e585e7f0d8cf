namespace SydaVan.Core.PAF
{
    /// <summary>
    /// PAF match settings that give cache keys for the lookup side and the scoring side.
    /// </summary>
    public interface IPAFSettings
    {
        string ToLUPKey();
        string ToScoreKey();
    }
}
