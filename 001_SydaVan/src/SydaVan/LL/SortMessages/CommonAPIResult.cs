/*
 * Result codes in which OK is 0 and every failure is negative, counting down from -100.
 */
namespace SydaVan.LL.SortMessages
{
    /// <summary>
    /// Values from -100 to -142 run without gaps, followed by -147 and -148; -143 to -146 have no
    /// name, so casting one of them gives an unnamed value for which Enum.IsDefined returns false.
    /// </summary>
    public enum CommonAPIResult
    {
        OK = 0,
        /// <summary>
        /// Since OK is the only member that is not negative, (int)result &lt; 0 picks out every
        /// failure.
        /// </summary>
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
        AutomationNotPermitted = -110,
        SortNotPermitted = -111,
        SortCancelledByUser = -112,
        ServiceNotPermitted = -113,
        DSAreferenceMissing = -114,
        InvalidFileRootChar = -115,
        InvalidClientChar = -116,
        InvalidProjectChar = -117,
        InvalidMailRefChar = -118,
        MailRefMissing = -119,
        ExpiredCollectionDate = -120,
        InputsExceeded = -121,
        NoAddressFields = -122,
        NoPostcodeFields = -123,
        NoTownFields = -124,
        FieldNameError = -125,
        ValidationError = -126,
        FileDeleteError = -127,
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
        AlreadyRunning = -142,
        MMbatchRefTooLong = -147,
        /// <summary>
        /// At -148 this is the lowest value.
        /// </summary>
        MMbatchRefEmpty = -148
    }
}
