/* 
 * SydaVan.Core.Burst
 * 
 * This code tidy's up postal addresses in such a way that they can be displayed
 * in any format and will painlessly conform to the Address Line Look idea.
 * 
 * The whole basis of this code revolves around the principle that there really
 * are only a finite number of ways in which any given (valid) address line can be written. 
 */

using SydaVan.Core.Burst.Address.UK_Culture.UK;

namespace SydaVan.Core.Address.Burst.Formatter
{
    /// <summary>
    /// This is a descriptive class which describes string replacement values
    /// for the address points which are associated to an IUKAddressRefomattable
    /// object.
    /// </summary>
    public class StringReformattable : IUKAddressRefomattable
    {
        /// <summary>
        /// Fixed replacement values for a formatter. Only the fields declared here can be non-null;
        /// every other address point is always null.
        /// </summary>
        private string area, areaNoise, block, building;
        private bool hideCompany;
        private string company, jobTitle, country, countryNoise;

        private string county, countyNoise, doubleDependantLocality, ddLocalityNoise;
        private string dependantLocality, dLocalityNoise, department, buildingNumber;

        /// <summary>
        /// Takes the replacement values; hideCompany suppresses the company.
        /// </summary>
        public StringReformattable(string company = null, string jobTitle = null, string department = null,
            string block = null, string building = null, string buildingNumber = null,
            string doubleDependantLocality = null, string ddLocalityNoise = null, string dependantLocality = null, string dLocalityNoise = null,
            string area = null, string areaNoise = null, string county = null, string countyNoise = null,
            string country = null, string countryNoise = null, bool hideCompany = false)
        {
            this.company = company; this.jobTitle = jobTitle; this.department = department;
            this.block = block; this.building = building; this.buildingNumber = buildingNumber;
            this.doubleDependantLocality = doubleDependantLocality; this.ddLocalityNoise = ddLocalityNoise;
            this.dependantLocality = dependantLocality; this.dLocalityNoise = dLocalityNoise;
            this.area = area; this.areaNoise = areaNoise; this.county = county; this.countyNoise = countyNoise;
            this.country = country; this.countryNoise = countryNoise; this.hideCompany = hideCompany;
        }

        /// <summary>
        /// The premise rule of the building name, flat (always null here) and building number.
        /// </summary>
        public int GetPremiseElemetRule()
        {
            return ( GetPremiseElemetRule( Building, Flat, BuildingNumber ) );
        }

        /// <summary>
        /// 1 for a building number, plus 2 for a building name, plus 4 for a sub-building name.
        /// </summary>
        public int GetPremiseElemetRule( string BN, string SBN, string BNum )
        {
            return ( ( string.IsNullOrEmpty( BNum ) ? 0 : 1 ) | ( string.IsNullOrEmpty( BN ) ? 0 : 2 ) | ( string.IsNullOrEmpty( SBN ) ? 0 : 4 ) );
        }

        public int GetPremiseElemetRule( AddressChunk BN, AddressChunk SBN, AddressChunk BNum )
        {
            return ( GetPremiseElemetRule( BN?.Value, SBN?.Value, BNum?.Value ) );
        }

        public string Area
        {
            get { return ( area ); }
        }

        public string AreaNoise
        {
            get { return ( areaNoise ); }
        }

        public string Block
        {
            get { return ( block ); }
        }

        public string Building
        {
            get { return ( building ); }
        }

        public string Company
        {
            // When hideCompany is set the company is suppressed, even if a value is stored.
            get { return ( hideCompany ? null : company ); }
        }

        public string CompleteRule
        {
            // Always null for this class; no complete rule is ever supplied.
            get { return ( null ); }
        }

        public bool ConcatIndicator
        {
            // Concatenation is allowed only when there is no job title: null or empty both give
            // true, e.g. "" gives true and "Manager" gives false.
            get { return ( jobTitle == null ? true : jobTitle.Length == 0 ? true : false ); }
        }

        public string Country
        {
            get { return ( country ); }
        }

        public string CountryNoise
        {
            get { return ( countryNoise ); }
        }

        public string County
        {
            get { return ( county ); }
        }

        public string CountyNoise
        {
            get { return ( countyNoise ); }
        }

        public string DoubleDependantLocality
        {
            get { return ( doubleDependantLocality ); }
        }

        public string DDLocalityNoise
        {
            get { return ( ddLocalityNoise ); }
        }

        public string DependantLocality
        {
            get { return ( dependantLocality ); }
        }

        public string DLocalityNoise
        {
            get { return ( dLocalityNoise ); }
        }

        public string Department
        {
            get { return ( department ); }
        }

        public string Drop
        {
            get { return ( null ); }
        }

        public string EstateWhole
        {
            get { return ( null ); }
        }

        public string Extras
        {
            get { return ( null ); }
        }

        public string Flat
        {
            get { return ( null ); }
        }

        public string Floor
        {
            get { return ( null ); }
        }

        public string BuildingNumber
        {
            get { return ( buildingNumber ); }
        }

        public string HouseRange
        {
            get { return ( null ); }
        }

        public string IndEstateWhole
        {
            get { return ( null ); }
        }

        public string JobTitle
        {
            // An empty job title is normalised to null, so callers only need one check.
            get { return ( jobTitle == null ? null : jobTitle.Length == 0 ? null : jobTitle ); }
        }

        public string POBox
        {
            get { return ( null ); }
        }

        public string Province
        {
            get { return ( null ); }
        }

        public string ProvinceNoise
        {
            get { return ( null ); }
        }

        public string DependantThroughfareWhole
        {
            get { return ( null ); }
        }

        public string QualifyingHouse
        {
            get { return ( null ); }
        }

        public string ThroughfareWhole
        {
            get { return ( null ); }
        }

        public string PostTown
        {
            get { return ( null ); }
        }

        public string TownNoise
        {
            get { return ( null ); }
        }

        public string Unknown
        {
            get { return ( null ); }
        }

        public string ZIPNoise
        {
            get { return ( null ); }
        }

        public string Outcode
        {
            get { return ( null ); }
        }

        public string Incode
        {
            get { return ( null ); }
        }
    }
}
