using System;

namespace Cysalin.LimeLicense.TA
{
    /// <summary>
    /// Results of a genuine check
    /// </summary>
    public enum IsGenuineResult
    {
        /// <summary>
        /// The values are explicit, so reordering these members does not change them.
        /// </summary>
        Genuine = 0,
        GenuineFeaturesChanged = 1,
        NotGenuine = 2,
        NotGenuineInVM = 3,
        InternetError = 4,
        Revoked = 5
    }

    /// <summary>
    /// Date check flags
    /// </summary>
    [Flags]
    public enum TA_DateCheckFlags : uint
    {
        TA_HAS_NOT_EXPIRED = 1
    }

    /// <summary>
    /// Activation flags
    /// </summary>
    [Flags]
    public enum TA_Flags : uint
    {
        /// <summary>
        /// Bit flags meant to be combined. For example, TA_SYSTEM | TA_DISALLOW_VM is 5.
        /// </summary>
        TA_SYSTEM = 1,
        TA_USER = 2,
        TA_DISALLOW_VM = 4,
        TA_UNVERIFIED_TRIAL = 16,
        TA_VERIFIED_TRIAL = 32
    }
}
