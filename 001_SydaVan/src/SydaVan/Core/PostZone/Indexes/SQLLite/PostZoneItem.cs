/*
 * Describes one postcode-zone lookup entry as read-only text fields: grid references in raw and
 * plain form, an introduction date, area codes, user type, country, ward status and health-service
 * codes. GridStatus turns the text code into a GridStatuses value each time it is read.
 */
namespace SydaVan.Core.PostZone.Indexes.SQLLite
{
    public partial class PostZoneItem : Core.Indexes.Indexes.SQLLite.LookupBaseItem
    {
        private string _introductionDate = null;
        private string _gridERAW = null;
        private string _gridNRAW = null;
        private string _gridN = null;
        private string _gridE = null;

        public string IntroductionDate { get => this._introductionDate; }
        public string GridERAW { get => this._gridERAW; }
        public string GridNRAW { get => this._gridNRAW; }
        public string GridN { get => this._gridN; }
        public string GridE { get => this._gridE; }
        public string CountyCode { get; }
        public string DistrictCode { get; }
        public string WardCode { get; }
        public string UserType { get; }
        public string GridStatusCode { get; }
        public PostZoneItem.GridStatuses GridStatus { get => this.ConvertGridStatus(); }
        public string CountryCode { get; }
        public string WardStatus { get; }
        public string NHSCode { get; }
        public string NHSRegion { get; }

        /// <summary>The grid status code "0" to "7" as a GridStatuses value; any other code counts as not supplied.</summary>
        private PostZoneItem.GridStatuses ConvertGridStatus()
        {
            int code;
            // Traced: "3" gives Approx50m; "8", "" and null fail the test and give
            // StatusNotSuppliedByOS.
            if (int.TryParse(this.GridStatusCode, out code) && code >= 0 && code <= 7)
                return (PostZoneItem.GridStatuses)code;
            return PostZoneItem.GridStatuses.StatusNotSuppliedByOS;
        }

        public enum GridStatuses
        {
            /// <summary>
            /// Also the fallback for any code outside 0 to 7, so GridStatus cannot tell a real "0"
            /// from a bad code; GridStatusCode keeps the raw text.
            /// </summary>
            StatusNotSuppliedByOS = 0,
            WithinTheBuilding = 1,
            GROSAlocated = 2,
            Approx50m = 3,
            PostcodeUnitMean = 4,
            PoscodeOND1m = 5,
            PostcodeSectorMean = 6,
            NoCoordsAvailable = 7
        }


    }
}
