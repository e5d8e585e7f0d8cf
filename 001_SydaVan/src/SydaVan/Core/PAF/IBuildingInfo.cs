/*
 * Contract for one parsed building record: organisation, pattern and rule, thoroughfare and
 * qualifying thoroughfare, industrial estate, house number and name, sub-building, floor and
 * block, extras, and the postcode halves. Most parts come as a base value, an identifier or
 * descriptor, and a Whole member.
 */
using SydaVan.Core.PAF;
using System.Collections.Concurrent;
using SydaVan.Core.Indexes.SQLiteManager;

namespace SydaVan.Core.PAF
{
    public interface IBuildingInfo
    {
        #region Organisation Info
       
        string OrganisationWhole { get; }
        #endregion
        string Pattern { get;  }
        string Rule { get; }


        #region Thoroughfares
            string Throughfare { get; set; }
            string ThroughfareDescriptor { get; set;}
            string ThroughfareWhole { get; set;}


            string QualTfare { get; set; }
            string QualTfareIdent { get; set; }
            string QualTfareWhole {get; set;}
        #endregion

        #region Industrial Estate
            /// <summary>
            /// The industrial estate members, like the organisation, pattern and rule, are
            /// read-only here, while the thoroughfare, house and sub-building members can be set.
            /// </summary>
            string IndEstate { get; }
            string IndEstateIdent { get; }
            string IndustrialEstateWhole{get;}
        #endregion

        #region House Info
            string BuildingNumberRaw { get; set; }
            string BuildingNumber { get; set; }
            string BuildingIdent { get; set; }
            string BuildingNumberRange { get; set; }
            string BuildingNameWhole { get; set; }
            string BuildingName { get; set; }
        #endregion

        #region Flat/SubBuilding Info
            string SubBuildingName { get; set; }
            string SubBuildingIdent { get; set; }
            string SubBuildingNameWhole { get; set; }
            string Floor { get; set; }
            string FloorIdent { get; set; }
            string Block { get; set; }
            string BlockIdent { get; set; }
        #endregion


        string Extras { get; set; }
        string BottomExtras { get; set; }
        string Outcode { get; set; }
        string Incode { get; set; }

        /// <summary>
        /// Read-only; the interface leaves how it is decided to the implementation.
        /// </summary>
        bool SubBuildingInfoPresent { get; }
    }
}
