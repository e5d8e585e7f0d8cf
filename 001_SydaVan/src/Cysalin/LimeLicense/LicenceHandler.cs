using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cysalin.LimeLicense
{
    /// <summary>
    /// Machine-locked licence checked through TurboActivate. Valid, LicenceDetails and
    /// GraceDaysLeft are get-only auto-properties, so only a constructor can assign them.
    /// </summary>
    public class FixedLicence : ILicence
    {
        private LicenceStatus licenceStatus;
        private string creationMessage;
        private TA.TurboActivate turboActivate;
        private LicensePermissions permissions;
        private LicenceBandMethod licenceBandMethod;
        private bool testing;
        private string limeLmVersionGuid;
        private string licenceDat;
        private string[] extraFields;
        private TA.IsGenuineResult isGenuineResult;
        private bool activatedOffline;
        private const uint StatusOk = 0U;
        private const uint StatusCodeSeven = 7U;
        private bool licenceChecked;

        public bool Valid { get; }

        public LicenceStatus LicenceStatus { get; set; }

        public string CreationMessage { get; set; }

        public LicenceBandMethod LicenceBandMethod { get; set; }

        public bool _testing { get; set; }

        public string LimeLmVersionGuid { get; set; }

        public string LicenceDat { get; set; }

        public LicensePermissions Permissions { get; set; }

        public string[] ExtraFields { get; set; }

        public TA.IsGenuineResult IsGenuineResult { get; set; }

        public bool ActivatedOffline { get; set; }

        public string LicenceDetails { get; }

        public int GraceDaysLeft { get; }
    }

    /// <summary>
    /// Floating licence that holds a lease from a licence server through TurboFloat.
    /// </summary>
    public class FloatLicence : ILicence
    {
        /// <summary>
        /// This is a separate delegate type from TurboFloat.LeaseCallbackHandler. Even with the
        /// same signature, one cannot be assigned to the other without wrapping.
        /// </summary>
        public delegate void LeaseCallbackHandler(object sender, TF.StatusArgs e);

        private LicenceStatus licenceStatus;
        private string creationMessage;
        private TF.TurboFloat turboFloat;
        private LicensePermissions permissions;
        private LicenceBandMethod licenceBandMethod;
        private bool testing;
        private bool leaseRequested;
        private bool failedToGetLease;
        private string limeLmVersionGuid;
        private string licenceDat;
        private string[] extraFields;
        private bool leaseHeld;

        public bool Valid { get; }

        public LicenceStatus LicenceStatus { get; set; }

        public string CreationMessage { get; set; }

        public LicenceBandMethod LicenceBandMethod { get; set; }

        public bool _testing { get; set; }

        public string LimeLmVersionGuid { get; set; }

        public string LicenceDat { get; set; }

        public LicensePermissions Permissions { get; set; }

        public string[] ExtraFields { get; set; }

        public string LicenceDetails { get; }

        /// <summary>
        /// Returns the private field directly, so callers get the same TurboFloat instance this
        /// licence holds.
        /// </summary>
        public TF.TurboFloat TurboFloat => this.turboFloat;

        public bool FailedToGetLease { get; set; }
    }

    public class LicenceInfo
    {
        private string exeName;
        private string[] extraFields;
        private string applicationGuid;
        private string licenceDat;

        public string EXENAME { get; set; }

        public string[] ExtraFields { get; set; }

        public string ApplicationGuid { get; set; }

        public string LicenceDat { get; set; }
    }

    /// <summary>
    /// Expires, ProductKey and Company can be set. DaysLeft, GracePeriod and LicenceExpired are
    /// get-only and take no outside value.
    /// </summary>
    public class LicensePermissions
    {
        private Dictionary<string, string> features;
        private string productKey;
        private DateTime expires;
        private bool autoActivateIfNotGenuine;
        private string company;
        private bool notGenuineOrRevoked;

        public DateTime Expires { get; set; }

        public bool AutoActivateIfNotGenuine { get; set; }

        public double DaysLeft { get; }

        public string ProductKey { get; set; }

        public bool NotGenuineOrRevoked { get; set; }

        public int GracePeriod { get; }

        public bool LicenceExpired { get; }

        public string Company { get; set; }
    }

    /// <summary>
    /// The class is its own TypeConverter and derives from ExpandableObjectConverter, so a
    /// PropertyGrid shows it as one expandable node with Server, Port, User, Password and Domain
    /// beneath it.
    /// </summary>
    [Serializable]
    [Browsable(true)]
    [Description("Expand to set proxy settings.")]
    [Category("Proxy Settings")]
    [TypeConverter(typeof(ProxySettings))]
    public class ProxySettings : ExpandableObjectConverter
    {
        private string server;
        private string port;
        private string user;
        private string password;
        private string domain;

        public string Server { get; set; }

        /// <summary>
        /// Kept as text. The native SaveServer call takes a ushort port, so this must parse to
        /// 0–65535 before it reaches that call.
        /// </summary>
        public string Port { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }
    }
}
