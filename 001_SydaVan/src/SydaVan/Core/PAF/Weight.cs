namespace SydaVan.Core.PAF
{
    /// <summary>
    /// The lookups that carry a weight and a disregard flag in Settings.
    /// </summary>
    public enum Weight
    {
        Postcode,
        TFare,
        Town,
        Organisation,
        Phrase,
        BuildingNumber
    }
}
