/*
 * Holds one address's building-level parts as strings, implementing IBuildingInfo. These cover
 * thoroughfare and qualifying thoroughfare in part, descriptor and whole forms, raw and cleaned
 * building numbers and a number range, building name, sub-building, floor, block, extras,
 * organisation, and outcode and incode. It also keeps twenty navigation part fields, a navigation
 * text with its word pattern, styling, a UK country object and a static set of split characters.
 * The industrial estate group, BuildingNumberPattern, Pattern, Rule and SubBuildingInfoPresent are
 * get-only, while the rest can be set by any caller.
 */
using System.Runtime.CompilerServices;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using static SydaVan.Core.Burst.Address.UK_Culture.UK.UKCountry;

namespace SydaVan.Core.PAF
    {
    public class BuildingInfo : IBuildingInfo
        {
        #region Fields
        #region BUilding Navigaton 
        private string navigationText;
        private UKWordTypes wordPattern;

        /// <summary>
        /// A fixed twenty slots numbered 01 to 20, held as separate fields rather than an array, so
        /// a twenty-first part has no field to go in.
        /// </summary>
        private string navigationPart01;
        private string navigationPart02;
        private string navigationPart03;
        private string navigationPart04;
        private string navigationPart05;
        private string navigationPart06;
        private string navigationPart07;
        private string navigationPart08;
        private string navigationPart09;
        private string navigationPart10;
        private string navigationPart11;
        private string navigationPart12;
        private string navigationPart13;
        private string navigationPart14;
        private string navigationPart15;
        private string navigationPart16;
        private string navigationPart17;
        private string navigationPart18;
        private string navigationPart19;
        private string navigationPart20;
        private Styling styling;
        private SydaVan.Core.Burst.Address.UK_Culture.UK.UKCountry ukCountry;
        /// <summary>
        /// Static, so every instance shares one character array.
        /// </summary>
        private static char[] splitChars;

        #endregion

        #endregion

        #region Properties
        #region Building Properties
        public string Throughfare { get; set; }
        public string ThroughfareDescriptor { get; set; }
        public string ThroughfareWhole { get; set; }

        public string QualTfare { get; set; }
        public string QualTfareIdent { get; set; }
        public string QualTfareWhole { get; set; }

        /// <summary>
        /// Get-only auto-properties, so only this class's constructors can assign them, and outside
        /// code can only read them.
        /// </summary>
        public string IndEstate { get; }
        public string IndEstateIdent { get; }
        public string IndustrialEstateWhole { get; }

        /// <summary>
        /// Two independent properties, so setting BuildingNumber leaves BuildingNumberRaw
        /// unchanged.
        /// </summary>
        public string BuildingNumberRaw { get; set; }
        public string BuildingNumber { get; set; }
        public UKWordTypes BuildingNumberPattern { get; }

        public string BuildingIdent { get; set; }

      
        public string BuildingNumberRange { get; set; }

        public string BuildingNameWhole { get; set; }
        public string BuildingName { get; set; }


        public string SubBuildingName { get; set; }

        public string SubBuildingIdent { get; set; }

        public string SubBuildingNameWhole { get; set; }

        public string Floor { get; set; }

        public string FloorIdent { get; set; }

        public string Block { get; set; }

    
   
     

        public string BlockIdent { get; set; }

        public string Extras { get; set; }

        public string BottomExtras { get; set; }

        public string OrganisationWhole { get; set; }
        #endregion

        #region Somewhat peculiar outcode and incode, included to keep compatibility with the PAF loaders, so they can be popualated easily            
        public string Outcode { get; set; }

        public string Incode { get; set; }
        #endregion

        #region INavigation
        #region Training Features, for testing which properties are populated
        public string Pattern { get; }
        public string Rule { get; }
        #endregion



        #region property tests

        /// <summary>
        /// Get-only like Pattern and Rule, so callers can read it but cannot set it.
        /// </summary>
        public bool SubBuildingInfoPresent { get; }
        #endregion
        #endregion
        #endregion
        }
    }
