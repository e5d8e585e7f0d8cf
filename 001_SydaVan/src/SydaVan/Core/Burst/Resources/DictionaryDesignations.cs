
/*
 * Assigns numeric codes to dictionary kinds and groups them in bands: name-related kinds around
 * zero, UK address kinds from 102 and internet kinds from 200, with separate boundary and
 * match-size enums. Explicit values anchor each band, and the members after each anchor count up
 * from it.
 */
namespace SydaVan.Core.Burst.Resources
{
    #region Enums

    public enum DictionaryType : int
    {
        #region Null,core and Name resources

        /// <summary>
        /// Counting up from -5 gives SalutRules -4 through NameBase -1; inserting a member here
        /// without moving the anchor would push NameBase onto 0, where it would clash with Hazards.
        /// </summary>
        None = -5,
        SalutRules,
        Styling,
        SocStat,
        NameBase,
        /// <summary>
        /// Hazards through Contentious take the values 0 to 11, twelve in all.
        /// </summary>
        Hazards = 0,
        MissSpell,
        Affix,
        Forename,
        Noise,
        And,
        Title,
        TitleInformation,
        Preposition,
        Territory,
        Surname,
        Contentious,

        /// <summary>
        /// Each following member is one higher, so UKCompanyEndingDictionary ends at 149, below
        /// UKRule at 199; inserting a member mid-list renumbers every member after it.
        /// </summary>
        Country = 102,
        CountrySpecificInformation,
        UKAreaInfomation,
        UKBlockInfomation,
        UKBuildingInfomation,
        UKCompanyInfomation,
        UKCompassInfomation,
        UKCountyInfomation,
        UKDepartmentInfomation,
        UKDirectionalInfomation,
        UKEstateInfomation,
        UKFlatInfomation,
        UKFloorInfomation,
        UKHouseNumberInfomation,
        UKIndustrialDictionary,
        UKInstitutionalDictionary,
        UKJobTitleDictionary,
        UKJoinLinesDictionary,
        UKLettingsDictionary,
        UKPOBoxDictionary,
        UKProvinceDictionary,
        UKShireEndingsDictionary,
        UKSplitLinesDictionary,
        UKTFareJoinDictionary,
        UKTFareKnownDictionary,
        UKTFareLeftDictionary,
        UKTFareRightDictionary,
        UKTokenClashDictionary,
        UKTownEndingJoinDictionary,
        UKTraceElementDictionary,
        UKZIPExceptionDictionary,
        UKZIPFormatsDictionary,
        UKZIPTokensDictionary,
        UKTown,
        UKCoSign,
        UKLevel1,
        UKCountryTraceElement,
        UKNumericFormats,
        UKCareOf,
        UKC4,
        UKCompanyKnown,
        UKTownFinder,
        UKAlias,
        UKAnd,
        UKCountryTracePostcode,
        UKBFPO,
        UKRoomInformation,
        UKCompanyEndingDictionary,
        #endregion

        UKRule = 199,


        /// <summary>
        /// Domain follows at 201.
        /// </summary>
        TLD = 200,
        Domain,

        Test = 1000, //just needed to push it away form the main pack

    }

    public enum DictionaryTypeBoundarys
    {
        Base = 1,
        UK = 100,
        Internet = 200,
    }
    public enum DictionaryMatchSizes
    {
        
        Name = 12,
        Address = 50,
        Internet = 2,
    }


    #endregion
}
