namespace SydaVan.Core.PAF.Indexes.SQLLite
{
    /// <summary>
    /// The SQLite index engine over the PAF database, as held by BurstBase and DPSFinder.
    /// </summary>
    public class PAFEngine : SydaVan.Core.Indexes.SQLLite.Engine
    {
    }
}
