namespace Cysalin.LimeLicense
{
    /// <summary>
    /// Defines the properties and methods of a licence
    /// </summary>
    public interface ILicence
    {
        /// <summary>
        /// Whether the licence is valid
        /// </summary>
        bool Valid { get; }

        /// <summary>
        /// The status of the licence
        /// </summary>
        LicenceStatus LicenceStatus { get; set; }

        /// <summary>
        /// Message from the creation of the licence
        /// </summary>
        string CreationMessage { get; set; }

        /// <summary>
        /// Details of the licence
        /// </summary>
        string LicenceDetails { get; }

        /// <summary>
        /// Method used to calculate the licence band
        /// </summary>
        LicenceBandMethod LicenceBandMethod { get; set; }

        /// <summary>
        /// Gets the licence band
        /// </summary>
        /// <param name="permissions">Permissions to use</param>
        /// <returns>The licence band</returns>
        string GetLicenceBand(LicensePermissions permissions = null);

        /// <summary>
        /// Testing flag
        /// </summary>
        bool _testing { get; set; }

        /// <summary>
        /// The version guid of the licence product
        /// </summary>
        string LimeLmVersionGuid { get; set; }

        /// <summary>
        /// The licence data file
        /// </summary>
        string LicenceDat { get; set; }

        /// <summary>
        /// The permissions of the licence
        /// </summary>
        LicensePermissions Permissions { get; set; }

        /// <summary>
        /// Extra fields of the licence
        /// </summary>
        string[] ExtraFields { get; set; }

        /// <summary>
        /// Whether a feature is licensed
        /// </summary>
        /// <param name="feature">Feature name</param>
        /// <returns>True when licensed</returns>
        bool IsFeatureLicensed(string feature);
    }

    /// <summary>
    /// Delegate type for calculating a licence band
    /// </summary>
    /// <param name="permissions">Permissions to use</param>
    /// <returns>The licence band</returns>
    public delegate string LicenceBandMethod(LicensePermissions permissions);
}
