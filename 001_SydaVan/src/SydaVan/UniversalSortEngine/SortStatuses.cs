/*
 * Lists the outcomes a sort or unsorted process reports through its SortStatus property: OK, then
 * validation and rule failures, then the run states NotYetComplete and Aborted.
 */
namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// The statuses a sort can report
    /// </summary>
    public enum SortStatuses
    {
        /// <summary>
        /// As the first member, OK has the value 0, so any SortStatuses field left uninitialised
        /// reads as OK.
        /// </summary>
        OK,
        InvalidServiceLevel,
        InvalidMinimumSelection,
        InvalidItemWeight,
        InputFileDoesNotExist,
        NoInputFiles,
        InsufficientVolume,
        InvalidMailsort,
        BelowMinimumPostcodeLevel,
        RecommendedDPSNotMet,
        PenetrationTooLow,
        NoSortKeysDefined,
        InvalidSortKeyElement,
        UserInterruption,
        ExcessiveSortKey,
        WalksortUnlicensed,
        CBCLevelPreWarning,
        RejectLevelBreached,
        TrayCriteriaNotMet,
        NoAdMailRMSeed,
        CombinationXMLreportError,
        NoAdMailSMSeed,
        UKMailZonalHasOverseas,
        BlockedInput,
        MailmarkOriginatorDataTruncationBlock,
        NoAdMailTNTSeed,
        MailmarkSpare9DataTruncationBlock,
        MailmarkCampaignDataTruncationBlock,
        MailmarkDeptNameDataTruncationBlock,
        FailedAutoSegmentation,
        UnverifiedPartiallyAddressed,
        NoAdMailCPSeed,
        SuspectMailsort,
        TooManyContainers,
        NotYetComplete,
        Aborted
    }
}
