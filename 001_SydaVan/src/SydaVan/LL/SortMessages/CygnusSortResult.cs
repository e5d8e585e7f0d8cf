/*
 * Outcomes of a sort, with FinishedOk at 0, four negative values and thirty-three positive ones.
 */
namespace SydaVan.LL.SortMessages
{
    using System;

    /// <summary>
    /// Hex and decimal literals are mixed, but the members cover every integer from -4 to 33
    /// exactly once; for example, CBCLevelPreWarning at 0x10 is 16, between WalksortUnlicensed at
    /// 15 and RejectLevelBreached at 0x11, which is 17.
    /// </summary>
    public enum CygnusSortResult
    {
        AbandonSortation = -1,
        NoAdMailCPSeed = 0x1f,
        NoAdMailSMSeed = 0x15,
        NoAdMailTNTSeed = 0x19,
        ConversionError = -3,
        Exception = -2,
        FinishedOk = 0,
        InvalidServiceLevel = 1,
        FailedAutoSegmentation = 0x1d,
        InsufficientVolume = 6,
        InvalidItemWeight = 3,
        InvalidMailsort = 7,
        InvalidMinimumSelection = 2,
        BelowMinimumPostcodeLevel = 8,
        BlockedInput = 0x17,
        CBCLevelPreWarning = 0x10,
        CombinationXMLreportError = 20,
        InputFileDoesNotExist = 4,
        MailmarkVolumeOverrideApplied = 0x20,
        MailmarkCampaignDataTruncationBlock = 0x1b,
        MailmarkOriginatorDataTruncationBlock = 0x18,
        MailmarkDeptNameDataTruncationBlock = 0x1c,
        MailmarkSpare9DataTruncationBlock = 0x1a,
        NotYetComplete = 0x21,
        NoInputFiles = 5,
        NoSortKeysDefined = 11,
        PenetrationTooLow = 10,
        RejectLevelBreached = 0x11,
        SeedsNotIncluded = 0x13,
        SuspectMailsort = 9,
        TrayCriteriaNotMet = 0x12,
        /// <summary>
        /// Undefined is -4 rather than 0, so default(CygnusSortResult) is FinishedOk.
        /// </summary>
        Undefined = -4,
        UnverifiedPartiallyAddressed = 30,
        UserInterruption = 13,
        InvalidSortKeyElement = 12,
        WalksortUnlicensed = 15,
        UKMailZonalHasOverseas = 0x16,
        ExcessiveSortKey = 14
    }
}
