/*
 * COM IDispatch contract for processing one address at a time. It shares IBatchProcessor's
 * Initialise signature and offers lookups from a company, a department and nine address lines,
 * with explicit or default settings. It also has single-string variants, version, settings
 * building and a progress handler.
 */
using SydaVan.Core.PAF.Batch;
using System.Runtime.InteropServices;


namespace SydaVan.Core.PAF.Batch
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISingleProcessor
    {
        void Initialise(string BurstDBFile, string PAFDBPath, string MatchDBPath, bool lite = false, bool liteUseFullAddressBurstMethod = false);
        
        /// <summary>
        /// Returns the concrete PAFOutputData class rather than IPAFOutputData; GetPAFUsingDefaults
        /// takes the same eleven strings and no Settings.
        /// </summary>
        PAFOutputData GetPAF(string Company, string Department, string Add1, string Add2, string Add3, string Add4, string Add5, string Add6, string Add7, string Add8, string Add9, Settings PAFsettings);
        PAFOutputData GetPAFUsingDefaults(string Company, string Department, string Add1, string Add2, string Add3, string Add4, string Add5, string Add6, string Add7, string Add8, string Add9);
        /// <summary>
        /// Single-string forms; GetPAFS differs from this one only by also taking Settings.
        /// </summary>
        string GetPAFUsingDefaultsS(string data);
        string GetPAFS(string data, Settings PAFsettings);
       
        string GetVersion();
        Settings GetDefaultSettings();

        /// <summary>
        /// Takes the same 26 parameters in the same order as IBatchProcessor.GetSettings, so one
        /// argument list serves both interfaces.
        /// </summary>
        Settings GetSettings(byte postcodeLUPWeight, byte tfareLUPWeight, byte townLUPWeight, byte organisationLUPWeight, byte phraseLUPWeight, byte buildingNumberLUPWeight, bool postcodeDisregard, bool tfareDisregard, bool townDisregard, bool organisationDisregard, bool phraseDisregard, bool buildinNumberDisregard, byte outcodeScoreWeight, byte incodeScoreWeight, byte tfareScoreWeight, byte townScoreWeight, byte organisationScoreWeight, byte buildingScoreNumberWeight, int weightScoreThreshold, bool adjustPostcode, bool retryOutBoundOnly, Settings.MatchBuildings matchBuilding, int timeoutInMilliSeconds, bool includeUDPRN, bool matchFlatsOnlyOnMR, bool matchFlatsRegardless);

        void SetSettings(byte postcodeLUPWeight, byte tfareLUPWeight, byte townLUPWeight, byte organisationLUPWeight, byte phraseLUPWeight, byte buildingNumberLUPWeight, bool postcodeDisregard, bool tfareDisregard, bool townDisregard, bool organisationDisregard, bool phraseDisregard, bool buildinNumberDisregard, byte outcodeScoreWeight, byte incodeScoreWeight, byte tfareScoreWeight, byte townScoreWeight, byte organisationScoreWeight, byte buildingScoreNumberWeight, int weightScoreThreshold, bool adjustPostcode, bool retryOutBoundOnly, Settings.MatchBuildings matchBuildingMethod, int timeoutInMilliSeconds, bool includeUDPRN, bool matchFlatsOnlyOnMR, bool matchFlatsRegardless);

        void AddHandler(BatchProcessor.HeartBeatHandler updateEvent);
    }
}
