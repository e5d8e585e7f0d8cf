/*
 * Collects the numeric codes that update and sort runs report: resource update outcomes,
 * processing stages, sort results and command results, plus two event handler shapes for warnings
 * and status changes. In the result enums, failures take negative values and success is zero. The
 * exception is UseSortResult, which keeps most of its specific outcomes at positive values. Code
 * compares and stores these integers directly, so renumbering a member changes what every stored
 * or compared value means.
 */
using System;

namespace SydaVan.LL.SortMessages
{
    /// <summary>
    /// Both handlers follow the usual sender plus event args pattern, so they can be attached with
    /// ordinary += subscription.
    /// </summary>
    public delegate void WarningReceivedHandler(object sender, CYSALINWarningEventArgs e);
    public delegate void StatusChangedEventHandler(object sender, CYSALINStatusChangedEventArgs e);

    /// <summary>
    /// Failures run from -1 to -9, success is 0 and NoUpdates is 2, so a test for zero alone treats
    /// a run with nothing to apply as different from a successful update.
    /// </summary>
    public enum ResourceUpdateResult
    {
        HTTPerror = -9,
        FTPerror = -8,
        SwitchError = -7,
        SystemSettingsError = -6,
        SystemSettingsNotFound = -5,
        InvalidLicence = -4,
        LoggingError = -3,
        AlreadyRunning = -2,
        Failed = -1,
        /// <summary>
        /// UpdateHelper.ResourceUpdateResult takes UpdateOK and NoUpdates from these two members by
        /// cast, so changing either value here also changes it there.
        /// </summary>
        UpdateOK = 0,
        NoUpdates = 2
    }

    /// <summary>
    /// The preparatory stages sit at -5 to -1 and InitialisingEnvironment is 0. Each value from -5
    /// to 16 is used exactly once, so a stage can be stored or passed as its integer and read back
    /// unambiguously.
    /// </summary>
    public enum SortProcessingStage
    {
        WaitingForAnotherSortToFinish = -5,
        GenerateMailsortCode = -4,
        LoadingPresort = -3,
        Presort = -2,
        GenerateDPS = -1,
        InitialisingEnvironment = 0,
        WeightAnalysis = 1,
        PopulateTable = 2,
        PreSortTableAdjustment = 3,
        SortRecords = 4,
        PostSortTableAdjustment = 5,
        GenerateOutput = 6,
        GenerateReports = 7,
        UpdateProjectDatabase = 8,
        CompletedOK = 9,
        FieldLengthAnalysis = 10,
        DeterminingDelimiter = 11,
        GetRecordCount = 12,
        AnalyseFormat = 13,
        UserCancelled = 14,
        BatchGeneratingDps = 15,
        AppendDps=16
    }

    /// <summary>
    /// FinishedOk is 0 and the four general failures are -4 to -1, but every specific outcome from
    /// 1 to 35 is positive, so looking for a negative value does not find every problem.
    /// </summary>
    public enum UseSortResult
    {
        Undefined = -4,
        ConversionError = -3,
        Exception = -2,
        AbandonSortation = -1,


        FinishedOk = 0,
        InvalidServiceLevel = 1,
        InvalidMinimumSelection = 2,
        InvalidItemWeight = 3,
        InputFileDoesNotExist = 4,
        NoInputFiles = 5,
        InsufficientVolume = 6,
        InvalidMailsort = 7,
        BelowMinimumPostcodeLevel = 8,
        SuspectMailsort = 9,
        PenetrationTooLow = 10,
        NoSortKeysDefined = 11,
        InvalidSortKeyElement = 12,
        UserInterruption = 13,
        ExcessiveSortKey = 14,
        WalksortUnlicensed = 15,
        CBCLevelPreWarning = 16,
        RejectLevelBreached = 17,
        TrayCriteriaNotMet = 18,
        SeedsNotIncluded = 19,
        /// <summary>
        /// From RecommendedDPSNotMet (20) onward, none of these outcomes has a member of the same
        /// name in SwiftCmdResult.
        /// </summary>
        RecommendedDPSNotMet = 20,
        NoAdMailRMSeed = 21,
        CombinationXMLreportError = 22,
        NoAdMailSMSeed = 23,
        UKMailZonalHasOverseas = 24,
        BlockedInput = 25,
        MailmarkOriginatorDataTruncationBlock = 26,
        NoAdMailTNTSeed = 27,
        MailmarkSpare9DataTruncationBlock = 28,
        MailmarkCampaignDataTruncationBlock = 29,
        MailmarkDeptNameDataTruncationBlock = 30,
        FailedAutoSegmentation = 31,
        UnverifiedPartiallyAddressed = 32,
        NoAdMailCPSeed = 33,
        NotYetComplete = 34,
        TooManyContainers = 35
    }

    /// <summary>
    /// OK is 0 and every other member is negative. The named sort outcomes use -1 to -23, and the
    /// general, permission, parameter and licensing errors run without gaps from -100 to -182.
    /// </summary>
    public enum SwiftCmdResult
    {
        /// <summary>
        /// OK for processing.
        /// </summary>
        OK = 0,
        /// <summary>
        /// Processing atandoned at InitialiseEnvironment.
        /// </summary>
        AbandonSortation = -1,
        /// <summary>
        /// Unhandled Swift Exception.
        /// </summary>
        Exception = -2,
        /// <summary>
        /// ConversionError and Undefined, like AbandonSortation and Exception above, have the same
        /// values as the same-named members of UseSortResult.
        /// </summary>
        ConversionError = -3,
        Undefined = -4,
        /// <summary>
        /// From InvalidServiceLevel down to SeedsNotIncluded, each value is minus the same-named
        /// UseSortResult value, minus four. For example, InvalidServiceLevel is 1 there, giving -(1
        /// + 4) = -5 here, and SeedsNotIncluded is 19 there, giving -23.
        /// </summary>
        InvalidServiceLevel = -5,
        InvalidMinimumSelection = -6,
        InvalidItemWeight = -7,
        InputFileDoesNotExist = -8,
        NoInputFiles = -9,
        InsufficientVolume = -10,
        InvalidMailsort = -11,
        BelowMinimumPostcodeLevel = -12,
        SuspectMailsort = -13,
        PenetrationTooLow = -14,
        NoSortKeysDefined = -15,
        InvalidSortKeyElement = -16,
        UserInterruption = -17,
        ExcessiveSortKey = -18,
        WalksortUnlicensed = -19,
        CBCLevelPreWarning = -20,
        RejectLevelBreached = -21,
        TrayCriteriaNotMet = -22,
        SeedsNotIncluded = -23,

        // general stuff for parsing etc
        UndefinedError = -100,
        UserOptionsNotFound = -101,
        ErrorInOptions = -102,
        XMLparameterFileNotDefined = -103,
        SystemSettingsNotFound = -104,
        FixedWidthReadError = -105,
        FieldCountConflictException = -106,
        FlatFixedRecordSizeInvalidException = -107,
        MultipleInputException = -108,
        LogFileError = -109,

        // operating permission denied
        AutomationNotPermitted = -110,
        SortNotPermitted = -111,
        SortCancelledByUser = -112,
        ServiceNotPermitted = -113,

        // DSA parameters
        DSAreferenceMissing = -114,
        InvalidFileRootChar = -115,
        InvalidClientChar = -116,
        InvalidProjectChar = -117,
        InvalidMailRefChar = -118,
        MailRefMissing = -119,
        ExpiredCollectionDate = -120,

        // input parsing errors
        InputsExceeded = -121,
        NoAddressFields = -122,
        NoPostcodeFields = -123,
        NoTownFields = -124,
        FieldNameError = -125,

        // validation problem
        ValidationError = -126,

        // file system error
        FileDeleteError = -127,

        // rescord count threshold breached
        RecordCountError = -128,

        UpdatesRunning = -129,
        InvalidAccountNumber = -130,

        RoyalMailOnlyOption = -131,

        OptionLengthExceeded = -132,
        InvalidSetting = -133,

        NullArgument = -134,
        NullUserOptions = -135,
        SettingNotPermitted = -136,

        CollectionDateError = -137,
        InputDirectoryDoesNotExist = -138,

        UnicodeData = -139,

        InvalidDirectoryChar = -140,
        DirectoryNotFound = -141,

        MailmarkIniNotFound = -142,
        NoMailmarkReturnPostcode = -143,

        InvalidSCID = -144,

        InvalidPostcode = -145,

        MailmarkTruncation = -146,

        MMbatchRefTooLong = -147,
        MMbatchRefEmpty = -148,

        InvalidWhistlPO = -149,
        InvalidWhistlDummyID = -150,

        ServiceObsolete=-151,

        InvalidVolumeOverride=-152,
        InvalidZonal =-153,
        LicenseError = -154,
        LicenceExpired = -155,
        PermissionsNull = -156,
        LicenceNotGenuine = -157,
        LicenceNotValid = -158,
        NoLease = -159,
        LicenceNotActivated = -160,
        NotLicensed = -161,
        ProgramError = -162,
        SysSettingsError = -163,

        ErrorInArgs = -164,
        InvalidFixedWidth = -165,

        InvalidAsogSetting = -166,
        CampaignNameTooLong = -167,
        InvalidAddressedCategory = -168,
        NullRoyalMail = -169,
        NoCampaignID = -170,
        InvalidDelimiter = -171,
        PamNotApproved = -172,
        InvalidCollectionDepot = -173,
        InvalidMailHouse = -174,
        FieldDeprecated = -175,
        WhistlSegmentCodeError = -176,
        MailmarkBarcodeSequenceError = -177,
        LockError = -178,
        BagStartError = -179,
        InvalidUcid = -180,
        MissingProjectInfo = -181,
        /// <summary>
        /// InvalidMaxitems holds the lowest value in use, -182.
        /// </summary>
        InvalidMaxitems=-182,
    }
}
