/*
 * TopInfo holds the parts of an address as strings: thoroughfare and qualified thoroughfare,
 * building number and name, sub-building, floor, block, outcode, incode and extras. Every public
 * string property is an auto-property with its own hidden storage, so it starts null and is read
 * and written independently of the private fields declared beside it.
 */
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using static SydaVan.Core.Burst.Address.Styling;
using static SydaVan.Core.Burst.Address.UK_Culture.UK.UKCountry;

namespace SydaVan.Core.PAF
{
    public class TopInfo
    {
        /// <summary>
        /// These private fields stay null whatever is assigned to the properties; setting Tfare
        /// leaves tfare null.
        /// </summary>
        private string tfare = null;
        public string Tfare { get; set; }

        private string tfareIdent = null;
        public string TfareIdent { get; set; }

        private string throughfareFull = null;
        public string ThroughfareFull { get; set; }

        private string qualTfare = null;
        public string QualTfare { get; set; }

        private string qualTfareIdent = null;
        public string QualTfareIdent { get; set; }

        private string qualTfareFull = null;
        public string QualTfareFull { get; set; }

        private string buildingNumber = null;
        public string BuildingNumber { get; set; }

        private string buildingIdent = null;
        public string BuildingIdent { get; set; }

        private string buildingNumberRange = null;
        public string BuildingNumberRange { get; set; }

        private string buildingName = null;
        public string BuildingName { get; set; }

        private string subBuildingName = null;
        public string SubBuildingName { get; set; }

        private string subBuildingIdentifier = null;
        public string SubBuildingIdentifier { get; set; }

        private string subBuildingWhole = null;
        public string SubBuildingWhole { get; set; }

        private string floor = null;
        public string Floor { get; set; }

        private string floorIdent = null;
        public string FloorIdent { get; set; }

        private string block = null;
        public string Block { get; set; }

        public string BlockIdent { get; set; }

        private Styling styling;
        public string Extras { get; set; }
        public string Outcode { get; set; }
        public string Incode { get; set; }
        /// <summary>
        /// Get-only with no initializer, so it reads false unless a constructor sets it.
        /// </summary>
        public bool SubBuildingInfoPresent { get; }
        private UKCountry country = null;
    }
}
