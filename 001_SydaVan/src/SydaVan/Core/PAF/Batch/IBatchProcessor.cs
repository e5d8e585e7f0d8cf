/*
 * COM-exposed IDispatch contract for batch runs from an input CSV file to an output CSV file. It
 * covers setup through Initialise or InitialiseFullOptions, three Execute variants that differ in
 * where settings come from, thread control, settings building, progress handlers, report output
 * and Finalise. Late-bound IDispatch clients find members by name, so renaming a member breaks
 * them even when its signature stays the same.
 */
using System;
using SydaVan.Core.PAF.Batch;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.SQLite;
using SydaVan.Core.PAF.Import;
using SydaVan.Core.Indexes.Sets;
using SydaVan.Core.Indexes.SQLiteManager;
using System.Runtime.InteropServices;
using SydaVan.Core.MailSort.Lookups;
using SydaVan.Core.Indexes.Indexes.SQLLite;
namespace SydaVan.Core.PAF.Batch
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBatchProcessor
    {
        int ThreadsUsed();
        /// <summary>
        /// For C# callers, lite and liteUseFullAddressBurstMethod default to false.
        /// </summary>
        void Initialise(string BurstDBFile, string PAFDBPath, string MatchDBPath, bool lite=false, bool liteUseFullAddressBurstMethod=false);
        /// <summary>
        /// Extends Initialise with compaction and preload flags, plus five set-load switches and
        /// five limits, one each for orgs and buildings, PO boxes, postcodes, thoroughfares and
        /// towns.
        /// </summary>
        void InitialiseFullOptions(string BurstDBFile, string PAFDBPath, string MatchDBPath, bool CompactDB, bool PreLoadDB, bool OrgsandBuildingsSetLoad, bool POBoxSetLoad, bool PostCodesSetLoad, bool TFaresSetLoad, bool TownsSetLoad, int OrgsAndBuildingsLimit, int POBoxLimit, int PostCodesLimit, int TfaresLimit, int TownsLimit);
        void Finalise();
        int Version();
        /// <summary>
        /// Only this variant takes a Settings argument; ExecuteWithPresetSettings and
        /// ExecuteWithDefaultSettings drop it and keep the rest of the parameter list.
        /// </summary>
        void Execute(string csvFileName, string csvOutFileName, string DBFile, int amount, int threads, int threadPriority, Settings PAFsettings, BurstMethod burstMethod);
        void ExecuteWithPresetSettings(string csvFileName, string csvOutFileName, string DBFile, int amount, int threads, int threadPriority, BurstMethod burstMethod);
        void ExecuteWithDefaultSettings(string csvFileName, string csvOutFileName, string DBFile, int amount, int threads, int threadPriority, BurstMethod burstMethod);


        void AddHandler(BatchProcessor.HeartBeatHandler updateEvent);
        Settings GetDefaultSettings();
        /// <summary>
        /// Takes 26 positional values: six byte LUP weights, six disregard flags and six byte score
        /// weights, each 0 to 255, then an int threshold, then the adjustment, retry,
        /// building-match, timeout, UDPRN and flat options. SetSettings takes the same list in the
        /// same order, and a caller that misorders adjacent bytes or bools gets no compile error.
        /// </summary>
        Settings GetSettings(
                byte postcodeLUPWeight ,
                byte tfareLUPWeight ,
                byte townLUPWeight ,
                byte organisationLUPWeight ,
                byte phraseLUPWeight ,
                byte buildingNumberLUPWeight ,
                bool postcodeDisregard ,
                bool tfareDisregard,
                bool townDisregard ,
                bool organisationDisregard,
                bool phraseDisregard,
                bool buildinNumberDisregard ,
                byte outcodeScoreWeight,
                byte incodeScoreWeight,
                byte tfareScoreWeight ,
                byte townScoreWeight ,
                byte organisationScoreWeight ,
                byte buildingScoreNumberWeight ,
                int weightScoreThreshold ,
                bool adjustPostcode ,
                bool retryOutBoundOnly ,
                Settings.MatchBuildings matchBuilding ,
                int timeoutInMilliSeconds ,
                bool includeUDPRN, bool matchFlatsOnlyOnMR, bool matchFlatsRegardless);


        void SetSettings(
                byte postcodeLUPWeight ,
                byte tfareLUPWeight ,
                byte townLUPWeight,
                byte organisationLUPWeight ,
                byte phraseLUPWeight,
                byte buildingNumberLUPWeight,
                bool postcodeDisregard,
                bool tfareDisregard,
                bool townDisregard,
                bool organisationDisregard,
                bool phraseDisregard,
                bool buildinNumberDisregard,
                byte outcodeScoreWeight,
                byte incodeScoreWeight,
                byte tfareScoreWeight,
                byte townScoreWeight,
                byte organisationScoreWeight,
                byte buildingScoreNumberWeight,
                int weightScoreThreshold ,
                bool adjustPostcode,
                bool retryOutBoundOnly,
                Settings.MatchBuildings matchBuildingMethod,
                int timeoutInMilliSeconds,
                bool includeUDPRN, bool matchFlatsOnlyOnMR, bool matchFlatsRegardless);

       void ProduceReport(string xmlRepData, string xslfile, string pdfOutput, string version, string jobClientName, string jobName, string contactName, string contactCompanyName, string contactTelephone, string contactFax, string contactWWW, string contactAddress);
        void AbortThreads();
        void Pause();
        void Resume();
        void ReloadDatabases();

    }
}
