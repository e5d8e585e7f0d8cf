/*
 * Carries the result of one PAF lookup as settable auto-properties behind IPAFOutputData, with no
 * logic of its own: whoever builds it sets the values, and readers take them back through the
 * interface. Nothing is initialized, so a property never set reads as null for strings, zero for
 * integers and false for flags, and that cannot be told apart from a real empty or zero result.
 */
using System;

namespace SydaVan.Core.PAF.Batch
{
    /// <summary>
    /// The result of a single-address PAF lookup (ISingleProcessor.GetPAF): the values IPAFOutputData
    /// exposes, filled by the processor that makes it.
    /// </summary>
    public class PAFOutputData : IPAFOutputData
    {
        /// <summary>
        /// Both identifiers start at zero, which is also what an unfilled result reports, so code
        /// that relies on them must make sure the processor set them.
        /// </summary>
        public int ImpRowID { get; set; }
        public int ID { get; set; }
        public string Org { get; set; }
        public string Dept { get; set; }
        public string SubBuildingName { get; set; }
        public string BuildingName { get; set; }
        public string BuildingNumber { get; set; }
        public string HouseName { get; set; }
        public string DependantThroughfare { get; set; }
        public string DependantThroughfareDescriptor { get; set; }
        public string Throughfare { get; set; }
        public string ThroughfareDescriptor { get; set; }
        public string DoubleDependantLocality { get; set; }
        public string DependantLocality { get; set; }
        public string PostTown { get; set; }
        public string County { get; set; }
        public string Outcode { get; set; }
        public string Incode { get; set; }
        public string POBoxNumber { get; set; }
        /// <summary>
        /// An integer, unlike the address parts around it, so an absent count reads as 0 rather
        /// than null.
        /// </summary>
        public int NumberOfHouseholds { get; set; }
        public string DeliveryPointSuffix { get; set; }
        public string ConcatenationType { get; set; }
        public string SmallUserOrganisationIndicator { get; set; }
        public string PostCodeType { get; set; }
        public string UDPRN { get; set; }
        /// <summary>
        /// The scores are plain integers with no range enforced here; any bound comes from the code
        /// that fills them.
        /// </summary>
        public int KeyStrokeScore { get; set; }
        public int WeightedScore { get; set; }
        public int OrgScore { get; set; }
        public int BuildingScore { get; set; }
        public int TFareScore { get; set; }
        public int LocalityScore { get; set; }
        public int PostCodeScore { get; set; }
        public int topscore { get; set; }
        public int bottomscore { get; set; }
        public string DeducedCountry { get; set; }
        public bool Overseas { get; set; }
        public string IncomingPostcodeStatus { get; set; }
        public string MatchStatus { get; set; }
        /// <summary>
        /// The change indicators are held as text, not as flags, so their values are whatever
        /// strings the processor writes.
        /// </summary>
        public string AddressChanged { get; set; }
        public string TFareChanged { get; set; }
        public string TownChanged { get; set; }
        public string PostcodeChanged { get; set; }
        public string HouseChanged { get; set; }
        public string FlatChanged { get; set; }
        public string BuildingChanged { get; set; }
        public string OrganisationChanged { get; set; }
        public int timems { get; set; }
        public string CBC { get; set; }
        public string DPSCHECKSUM { get; set; }
        public bool AliasUsed { get; set; }
        public string FormerPostalCounty { get; set; }
        public string TraditionalCounty { get; set; }
        public string AdministrativeCounty { get; set; }
        /// <summary>
        /// Every PZ value, the grid references included, is a string, so numeric codes keep their
        /// text form and nothing is parsed here.
        /// </summary>
        public string PZIntroductionDate { get; set; }
        public string PZGridN { get; set; }
        public string PZGridE { get; set; }
        public string PZGridStatus { get; set; }
        public string PZGridStatusCode { get; set; }
        public string PZCountryCode { get; set; }
        public string PZCountyCode { get; set; }
        public string PZDistrictCode { get; set; }
        public string PZNHSCode { get; set; }
        public string PZNHSRegion { get; set; }
        public string PZUserType { get; set; }
        public string PZWardCode { get; set; }
        public string PZWardStatus { get; set; }
    }
}
