/*
 * Holds a PAF address as settable text parts behind IFullAddress; ConcatenatedBuilding derives one
 * building string from three of those parts.
 */
using System.Linq;

namespace SydaVan.Core.PAF.Indexes
{
    /// <summary>
    /// A PAF address with every part as text (empty when absent).
    /// </summary>
    public class FullAddress : IFullAddress
    {
        public string SubBuilding { get; set; } = "";
        public string FlatDescription { get; set; } = "";
        public string FlatFloor { get; set; } = "";
        public string BuildingName { get; set; } = "";
        public string BuildingNumber { get; set; } = "";
        public string QHBuildingName { get; set; } = "";
        /// <summary>
        /// Unlike the other text parts, QHBuildingNumber and Range start as null rather than empty,
        /// so readers must allow for null on these two.
        /// </summary>
        public string QHBuildingNumber { get; set; }
        public string Range { get; set; }
        public string DependantThroughfare { get; set; } = "";
        public string DependantThroughfareName { get; set; } = "";
        public string DepThroughfareWhole { get; set; } = "";
        public string ThroughFare { get; set; } = "";
        public string ThroughfareWhole { get; set; } = "";
        public string EstateWhole { get; set; } = "";
        public string IndEstateWhole { get; set; } = "";
        public string DoubleDependantLocality { get; set; } = "";
        public string DependantLocality { get; set; } = "";
        public string PostTown { get; set; } = "";
        public string County { get; set; } = "";
        public string Postcode { get; set; } = "";
        public string Outcode { get; set; } = "";
        public string Incode { get; set; } = "";
        public bool PBO { get; set; }
        public bool ConcatIndicator { get; set; }
        public string BestFormat { get; set; } = "";

        /// <summary>The sub-building, building name and number that are present, joined by spaces.</summary>
        public string ConcatenatedBuilding()
        {
            // Drops null and empty parts but keeps whitespace-only ones. For SubBuilding "Flat 2",
            // an empty BuildingName and BuildingNumber "10", the result is "Flat 2 10"; with all
            // three empty it is the empty string.
            return string.Join(" ", new[] { SubBuilding, BuildingName, BuildingNumber }.Where(p => !string.IsNullOrEmpty(p)));
        }
    }
}
