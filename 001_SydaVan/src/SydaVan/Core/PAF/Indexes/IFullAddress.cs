namespace SydaVan.Core.PAF.Indexes
{
    /// <summary>
    /// A PAF address as the formatters and the matcher read it: its parts as text, the PO box flag
    /// and the concatenation flag.
    /// </summary>
    public interface IFullAddress
    {
        string SubBuilding { get; }
        string FlatDescription { get; }
        string FlatFloor { get; }
        string BuildingName { get; }
        string BuildingNumber { get; }
        string QHBuildingName { get; }
        string QHBuildingNumber { get; }
        string Range { get; }
        string DependantThroughfare { get; }
        string DependantThroughfareName { get; }
        string DepThroughfareWhole { get; }
        string ThroughFare { get; }
        string ThroughfareWhole { get; }
        string EstateWhole { get; }
        string IndEstateWhole { get; }
        string DoubleDependantLocality { get; }
        string DependantLocality { get; }
        string PostTown { get; }
        string County { get; }
        string Postcode { get; }
        string Outcode { get; }
        string Incode { get; }
        bool PBO { get; }
        bool ConcatIndicator { get; }
        string BestFormat { get; }
        string ConcatenatedBuilding();
    }
}
