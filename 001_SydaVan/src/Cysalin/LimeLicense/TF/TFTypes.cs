using System;

namespace Cysalin.LimeLicense.TF
{
    /// <summary>
    /// Delegate type for lease callbacks
    /// </summary>
    /// <param name="sender">Object triggering the event</param>
    /// <param name="e">StatusArgs arguments</param>
    public delegate void LeaseCallbackHandler(object sender, StatusArgs e);

    /// <summary>
    /// Date check flags
    /// </summary>
    [Flags]
    public enum TF_DateCheckFlags : uint
    {
        /// <summary>
        /// Single-bit flag, so it can be combined with future members.
        /// </summary>
        TF_HAS_NOT_EXPIRED = 1
    }

    /// <summary>
    /// Lease flags
    /// </summary>
    [Flags]
    public enum TF_Flags : uint
    {
        /// <summary>
        /// Bit flags. TF_SYSTEM | TF_USER is 3.
        /// </summary>
        TF_SYSTEM = 1,
        TF_USER = 2
    }

    /// <summary>
    /// Lease callback statuses
    /// </summary>
    public enum TF_LeaseStatus : uint
    {
        /// <summary>
        /// Not a [Flags] enum: a callback reports exactly one of these values.
        /// </summary>
        TF_CB_EXPIRED = 0,
        TF_CB_EXPIRED_INET = 1,
        TF_CB_FEATURES_CHANGED = 2
    }
}
