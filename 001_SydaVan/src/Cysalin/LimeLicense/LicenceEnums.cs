namespace Cysalin.LimeLicense
{
    /// <summary>
    /// Statuses of a licence
    /// </summary>
    public enum LicenceStatus
    {
        /// <summary>
        /// First member, so it is 0. An unassigned LicenceStatus reads as Activated, not Undefined.
        /// </summary>
        Activated,
        Expired,
        Revoked,
        NotGenuine,
        MaxActivationsUsed,
        NotActivated,
        NoFreeLeases,
        WrongProduct,
        ServerError,
        Success,
        LeaseObtained,
        Undefined,
        Unlicensed,
        GraceDaysExpired,
        UnexpectedException,
        InGracePeriod,
        PermissionsNull,
        NetworkError
    }

    /// <summary>
    /// Types of licence
    /// </summary>
    public enum LicenceType
    {
        /// <summary>
        /// Activate is 0, the default for an unset LicenceType.
        /// </summary>
        Activate,
        Float,
        Unlicensed
    }

    /// <summary>
    /// Sources of resource updates
    /// </summary>
    public enum ResourceUpdateSource
    {
        Live,
        Local
    }

    /// <summary>
    /// Sources of updates
    /// </summary>
    public enum UpdateSource
    {
        /// <summary>
        /// Live is 0, so an unset UpdateSource selects Live.
        /// </summary>
        Live,
        Beta,
        Local
    }
}
