/*
 * COM IDispatch view of one processed address: row identifiers, address components, delivery
 * identity fields, match scores, country deduction, change indicators and extra info. The thirteen
 * PZ properties are the only ones with setters, so they are the only members a consumer can write
 * through this interface.
 */
using System;
using System.Runtime.InteropServices;
namespace SydaVan.Core.PAF.Batch
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPAFOutputData
    {
        #region Referece Data

        int ImpRowID { get; }
        int ID { get; }
        #endregion

        #region Components

        /// <summary>
        /// Every address component is a read-only string.
        /// </summary>
        string Org { get; }
        string Dept { get; }
        string SubBuildingName { get; }
        string BuildingName { get; }
        string BuildingNumber { get; }
        string HouseName { get; }
        string DependantThroughfare { get; }
        string DependantThroughfareDescriptor { get; }
        string Throughfare { get; }
        string ThroughfareDescriptor { get; }
        string DoubleDependantLocality { get; }
        string DependantLocality { get; }
        string PostTown { get; }
        string County { get; }
        string Outcode { get; }
        string Incode { get; }
        string POBoxNumber { get; }
        #endregion

        #region Identity and Ownership
       
        /// <summary>
        /// NumberOfHouseholds is an int, and the other identity fields are strings.
        /// </summary>
        int NumberOfHouseholds { get; }
        string DeliveryPointSuffix { get; }
        string ConcatenationType { get; }
        string SmallUserOrganisationIndicator { get; }
        string PostCodeType { get; }
        string UDPRN { get; }
        #endregion

        #region Scoring Values
        /// <summary>
        /// Each score is a plain int, and the interface sets no range on any of them.
        /// </summary>
        int KeyStrokeScore { get; }
        int WeightedScore { get; }
        int OrgScore { get; }
        int BuildingScore { get; }
        int TFareScore { get; }
        int LocalityScore { get; }
        int PostCodeScore { get; }
        int topscore { get; }
        int bottomscore { get; }
        #endregion

        #region Country and Culture
        /// <summary>
        /// DeducedCountry is a string, while Overseas is a bool flag.
        /// </summary>
        string DeducedCountry { get; }
        bool Overseas { get; }
        string IncomingPostcodeStatus { get; }
        #endregion

        #region Comparison
        /// <summary>
        /// The change indicators are strings rather than bools, unlike Overseas and AliasUsed.
        /// </summary>
        string MatchStatus { get; }
        string AddressChanged { get; }
        string TFareChanged { get; }
        string TownChanged { get; }
        string PostcodeChanged { get; }
        string HouseChanged { get; }
        string FlatChanged { get; }
        string BuildingChanged { get; }
        string OrganisationChanged { get; }
        #endregion

        #region Info
        int timems { get; }
        string CBC { get; }
        string DPSCHECKSUM { get; }
        bool AliasUsed { get; }

        string FormerPostalCounty { get; }
        string TraditionalCounty { get; }
        string AdministrativeCounty { get; }

        string PZIntroductionDate { get; set; }
        string PZGridN { get; set; }
        string PZGridE { get; set; }
        string PZGridStatus { get; set; }
        string PZGridStatusCode { get; set; }
        string PZCountryCode { get; set; }
        string PZCountyCode { get; set; }
        string PZDistrictCode { get; set; }
        string PZNHSCode { get; set; }
        string PZNHSRegion { get; set; }
        string PZUserType { get; set; }
        string PZWardCode { get; set; }
        string PZWardStatus { get; set; }
        #endregion
    }
}
