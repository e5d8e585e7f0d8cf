/*
 * Wraps two licensing back ends behind ILicence. FixedLicence checks a machine activation through
 * TurboActivate, and FloatLicence borrows a lease from a floating-licence server through
 * TurboFloat. Each check, lease request or drop sets Valid, LicenceStatus, Permissions and
 * LicenceDetails together, so they always describe the same answer. Permissions holds feature
 * values read by name from the ExtraFields list in LicenceInfo, and IsFeatureLicensed answers from
 * it only while the licence is valid. A caller-supplied LicenceBandMethod turns permissions into a
 * band string, and ProxySettings carries the host and port that a lease request needs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Cysalin.LimeLicense
{
    /// <summary>
    /// Machine-locked licence checked through TurboActivate. Valid, LicenceDetails and
    /// GraceDaysLeft are filled only by CheckLicence, from TurboActivate's answer.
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
        /// <summary>
        /// Native TurboActivate calls return 0 on success; Activate, ActivationRequestToFile,
        /// ActivateFromFile and Deactivate all compare against this.
        /// </summary>
        private const uint StatusOk = 0U;
        private const uint StatusCodeSeven = 7U;
        private bool licenceChecked;

        /// <summary>
        /// Reads the licence named by info (product version GUID, licence data file, extra
        /// fields) and checks it at once.
        /// </summary>
        public FixedLicence(LicenceInfo info, LicenceBandMethod bandMethod)
        {
            // info may be null; every field then stays null, and a null ExtraFields is later read
            // as an empty list.
            LimeLmVersionGuid = info?.ApplicationGuid;
            LicenceDat = info?.LicenceDat;
            ExtraFields = info?.ExtraFields;
            LicenceBandMethod = bandMethod;
            // Must exist before CheckLicence, which calls it, so the native check has already run
            // and LicenceStatus is set when the constructor returns.
            turboActivate = new TA.TurboActivate(LimeLmVersionGuid, LicenceDat);
            CheckLicence();
            // Records the local time of the check in the current culture's short date and time,
            // followed by the resulting status.
            CreationMessage = "Licence checked " + DateTime.Now.ToString("g") + ": " + LicenceStatus;
        }

        public bool Valid { get; private set; }

        public LicenceStatus LicenceStatus { get; set; }

        public string CreationMessage { get; set; }

        public LicenceBandMethod LicenceBandMethod { get; set; }

        public bool _testing { get; set; }

        public string LimeLmVersionGuid { get; set; }

        public string LicenceDat { get; set; }

        public LicensePermissions Permissions { get; set; }

        public string[] ExtraFields { get; set; }

        public TA.IsGenuineResult IsGenuineResult { get; set; }

        /// <summary>
        /// Changed only by a successful activation: true after ActivateFromFile, false after
        /// Activate; a failed activation leaves the earlier value.
        /// </summary>
        public bool ActivatedOffline { get; set; }

        public string LicenceDetails { get; private set; }

        /// <summary>
        /// Non-zero only when the last genuine check hit an internet error; it then holds the grace
        /// days TurboActivate reported.
        /// </summary>
        public int GraceDaysLeft { get; private set; }

        /// <summary>
        /// Asks TurboActivate whether this machine is activated and genuine, and fills the status,
        /// genuine result, grace days, permissions and details from the answer.
        /// </summary>
        public bool CheckLicence()
        {
            // Results are reset first so that a not-activated answer carries no permissions or
            // grace days over from an earlier check.
            licenceChecked = true;
            Valid = false;
            GraceDaysLeft = 0;
            Permissions = null;
            // Not activated skips the genuine check and the permission read, so Permissions stays
            // null and LicenceDetails shows only the status.
            if (!turboActivate.IsActivated())
            {
                IsGenuineResult = TA.IsGenuineResult.NotGenuine;
                LicenceStatus = LicenceStatus.NotActivated;
            }
            else
            {
                IsGenuineResult = turboActivate.IsGenuine();
                switch (IsGenuineResult)
                {
                    case TA.IsGenuineResult.Genuine:
                    case TA.IsGenuineResult.GenuineFeaturesChanged:
                        LicenceStatus = LicenceStatus.Activated;
                        break;
                    // Genuineness could not be confirmed online, so the licence stays usable while
                    // grace days remain. Example: GenuineDays gives 3, so GraceDaysLeft is 3,
                    // status InGracePeriod and Valid true; 0 gives GraceDaysExpired and Valid
                    // false.
                    case TA.IsGenuineResult.InternetError:
                        GraceDaysLeft = (int)turboActivate.GenuineDays();
                        LicenceStatus = GraceDaysLeft > 0 ? LicenceStatus.InGracePeriod : LicenceStatus.GraceDaysExpired;
                        break;
                    case TA.IsGenuineResult.Revoked:
                        LicenceStatus = LicenceStatus.Revoked;
                        break;
                    default:
                        LicenceStatus = LicenceStatus.NotGenuine;
                        break;
                }
                // Must follow the switch, because ReadPermissions copies IsGenuineResult and
                // GraceDaysLeft. Permissions are read for every activated machine, revoked or not
                // genuine ones included.
                Permissions = ReadPermissions();
                // UTC time in a fixed invariant format for the native date check, so the machine's
                // culture cannot change the string.
                string now = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                // An expiry overrides any earlier status, Activated included. The native date
                // check runs only when an Expires value was read and LicenceExpired is false; with
                // no expiry date the switch's status stands.
                if (Permissions.LicenceExpired || (Permissions.Expires != default(DateTime) && !turboActivate.IsDateValid(now, TA.TA_DateCheckFlags.TA_HAS_NOT_EXPIRED)))
                    LicenceStatus = LicenceStatus.Expired;
            }
            // Only these two statuses count as valid; NotActivated, GraceDaysExpired, Revoked,
            // NotGenuine and Expired all give false.
            Valid = LicenceStatus == LicenceStatus.Activated || LicenceStatus == LicenceStatus.InGracePeriod;
            // Permissions is null only on the not-activated path. {3:d} prints Expires as a short
            // date in the current culture, which is DateTime's default date when the licence has
            // no expiry.
            LicenceDetails = Permissions == null
                ? "Licence status: " + LicenceStatus
                : string.Format("Licence status: {0}\r\nCompany: {1}\r\nProduct key: {2}\r\nExpires: {3:d}", LicenceStatus, Permissions.Company, Permissions.ProductKey, Permissions.Expires);
            return Valid;
        }

        private LicensePermissions ReadPermissions()
        {
            // True for every result other than Genuine and GenuineFeaturesChanged, InternetError
            // during a grace period included.
            var result = new LicensePermissions
            {
                ProductKey = turboActivate.GetPKey(),
                NotGenuineOrRevoked = IsGenuineResult != TA.IsGenuineResult.Genuine && IsGenuineResult != TA.IsGenuineResult.GenuineFeaturesChanged,
                GracePeriod = GraceDaysLeft
            };
            // Each listed name becomes a Features entry with whatever value is returned; a
            // repeated name overwrites the earlier entry.
            foreach (string name in ExtraFields ?? new string[0])
                result.Features[name] = turboActivate.GetFeatureValue(name);
            // Expiry comes from the feature named "Expires", parsed with invariant culture; a
            // missing or unparsable value leaves the default date, which the rest of the code
            // treats as no expiry.
            if (DateTime.TryParse(turboActivate.GetFeatureValue(nameof(LicensePermissions.Expires)), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime expires))
                result.Expires = expires;
            return result;
        }

        /// <summary>Activates online; the status then comes from a fresh check.</summary>
        public bool Activate(string extraData) => AfterActivation(turboActivate.Activate(extraData), false);

        /// <summary>Writes the offline activation request file.</summary>
        public bool ActivationRequestToFile(string fileName, string extraData) => turboActivate.ActivationRequestToFile(fileName, extraData) == StatusOk;

        /// <summary>Activates from an offline response file.</summary>
        public bool ActivateFromFile(string fileName) => AfterActivation(turboActivate.ActivateFromFile(fileName), true);

        /// <summary>Deactivates online, or writes a deactivation request file when one is named.</summary>
        public bool Deactivate(string requestFile = null)
        {
            // With a file name nothing is deactivated online; a request file is written instead.
            // Either way the licence is checked again, and the return value reflects only the
            // native call.
            uint result = requestFile == null ? turboActivate.Deactivate() : turboActivate.DeactivationRequestToFile(requestFile);
            CheckLicence();
            return result == StatusOk;
        }

        private bool AfterActivation(uint result, bool offline)
        {
            if (result == StatusOk)
                ActivatedOffline = offline;
            CheckLicence();
            // Both must hold. For example, an activation returning 0 on a licence that then reads
            // as Expired gives false.
            return result == StatusOk && Valid;
        }

        public string GetLicenceBand(LicensePermissions permissions = null)
        {
            // Gives null when no band method was set; with no argument the licence's current
            // Permissions are passed, which may be null.
            return LicenceBandMethod?.Invoke(permissions ?? Permissions);
        }

        /// <summary>
        /// False whenever the licence is not valid, even if feature values were read.
        /// </summary>
        public bool IsFeatureLicensed(string feature) => Valid && Permissions != null && Permissions.IsFeatureLicensed(feature);
    }

    /// <summary>
    /// Valid only while a server lease is held; RequestLease, DropLease and TurboFloat's
    /// lease-change callbacks are what change its state.
    /// </summary>
    public class FloatLicence : ILicence
    {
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

        /// <summary>
        /// Opens a TurboFloat handle for the product named by info; no lease is asked for until
        /// RequestLease.
        /// </summary>
        public FloatLicence(LicenceInfo info, LicenceBandMethod bandMethod)
        {
            LimeLmVersionGuid = info?.ApplicationGuid;
            LicenceDat = info?.LicenceDat;
            ExtraFields = info?.ExtraFields;
            LicenceBandMethod = bandMethod;
            // Stays Undefined until the first RequestLease.
            LicenceStatus = LicenceStatus.Undefined;
            turboFloat = new TF.TurboFloat(LimeLmVersionGuid);
            // Subscribing here means status changes for any later lease reach OnLeaseChange.
            turboFloat.LeaseChange += OnLeaseChange;
        }

        /// <summary>Raised (on the thread that created the licence) when the server reports a lease change.</summary>
        public event LeaseCallbackHandler LeaseChange;

        public bool Valid { get; private set; }

        public LicenceStatus LicenceStatus { get; set; }

        public string CreationMessage { get; set; }

        public LicenceBandMethod LicenceBandMethod { get; set; }

        public bool _testing { get; set; }

        public string LimeLmVersionGuid { get; set; }

        public string LicenceDat { get; set; }

        public LicensePermissions Permissions { get; set; }

        public string[] ExtraFields { get; set; }

        public string LicenceDetails { get; private set; }

        public TF.TurboFloat TurboFloat => this.turboFloat;

        public bool FailedToGetLease { get; set; }

        /// <summary>
        /// Asks the floating-licence server named by server (Server, Port) for a lease. Refused:
        /// FailedToGetLease, and NoFreeLeases (or ServerError when the server can't be set).
        /// </summary>
        public bool RequestLease(ProxySettings server)
        {
            leaseRequested = true;
            leaseHeld = false;
            ushort port;
            // The checks short-circuit, so SaveServer runs only for a non-null server with a host
            // and a port that parses as 0 to 65535. For example, "27000" passes, while "70000" or
            // "" gives ServerError without calling SaveServer.
            if (server == null || string.IsNullOrEmpty(server.Server) || !ushort.TryParse(server.Port, out port)
                || !turboFloat.SaveServer(server.Server, port, TF.TF_Flags.TF_USER))
                LicenceStatus = LicenceStatus.ServerError;
            else
            {
                // A lease counts only when the request succeeds and HasLease then confirms it.
                leaseHeld = turboFloat.RequestLease() && turboFloat.HasLease();
                LicenceStatus = leaseHeld ? LicenceStatus.LeaseObtained : LicenceStatus.NoFreeLeases;
            }
            // True for both ServerError and NoFreeLeases.
            FailedToGetLease = !leaseHeld;
            Permissions = leaseHeld ? ReadPermissions() : null;
            Valid = leaseHeld;
            // server is non-null in the held branch, since a null server always ends in
            // ServerError.
            LicenceDetails = leaseHeld
                ? "Lease held from " + server.Server + ":" + server.Port
                : "No lease: " + LicenceStatus;
            return Valid;
        }

        /// <summary>Gives the lease back to the server.</summary>
        public void DropLease()
        {
            // The native drop is called only for a lease this object holds; its result is ignored
            // and the state is cleared regardless.
            if (leaseHeld)
                turboFloat.DropLease();
            leaseHeld = false;
            Valid = false;
            Permissions = null;
            LicenceStatus = LicenceStatus.Unlicensed;
            LicenceDetails = "No lease: " + LicenceStatus;
        }

        /// <summary>
        /// Float permissions carry only feature values, with no product key, company, grace period
        /// or expiry, so LicenceExpired stays false.
        /// </summary>
        private LicensePermissions ReadPermissions()
        {
            var result = new LicensePermissions();
            foreach (string name in ExtraFields ?? new string[0])
                result.Features[name] = turboFloat.GetFeatureValue(name);
            return result;
        }

        private void OnLeaseChange(object sender, TF.StatusArgs e)
        {
            // A feature change while a lease is held only refreshes the permissions and keeps the
            // status. Any other status, or a feature change with no lease held, counts as losing
            // the lease.
            if (e.Status == TF.TF_LeaseStatus.TF_CB_FEATURES_CHANGED && leaseHeld)
                Permissions = ReadPermissions();
            else
            {
                leaseHeld = false;
                Valid = false;
                Permissions = null;
                // TF_CB_EXPIRED_INET maps to NetworkError; every other status maps to Expired.
                LicenceStatus = e.Status == TF.TF_LeaseStatus.TF_CB_EXPIRED_INET ? LicenceStatus.NetworkError : LicenceStatus.Expired;
                LicenceDetails = "Lease ended: " + LicenceStatus;
            }
            // Raised after the state is updated, so handlers already see the new Valid,
            // LicenceStatus and Permissions.
            LeaseChange?.Invoke(this, e);
        }

        public string GetLicenceBand(LicensePermissions permissions = null)
        {
            return LicenceBandMethod?.Invoke(permissions ?? Permissions);
        }

        public bool IsFeatureLicensed(string feature) => Valid && Permissions != null && Permissions.IsFeatureLicensed(feature);
    }

    /// <summary>
    /// Input to both licence constructors. ApplicationGuid goes to TurboActivate and TurboFloat,
    /// LicenceDat goes only to TurboActivate, and ExtraFields names the features to read.
    /// </summary>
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
    /// Expires, ProductKey and Company can be set. DaysLeft and LicenceExpired follow from Expires;
    /// GracePeriod is set only by the licence that reads the permissions.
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

        /// <summary>Days to the expiry date; 0 when no expiry date is set.</summary>
        public double DaysLeft => Expires == default(DateTime) ? 0 : (Expires - DateTime.Now).TotalDays;

        public string ProductKey { get; set; }

        public bool NotGenuineOrRevoked { get; set; }

        public int GracePeriod { get; internal set; }

        /// <summary>
        /// True once local time passes a set Expires; with no expiry date it is false.
        /// </summary>
        public bool LicenceExpired => Expires != default(DateTime) && DateTime.Now > Expires;

        public string Company { get; set; }

        /// <summary>Feature values read from the licence, by feature name.</summary>
        internal Dictionary<string, string> Features => features ?? (features = new Dictionary<string, string>());

        /// <summary>A feature is licensed when the licence holds a value for it other than empty, "0" or "false".</summary>
        internal bool IsFeatureLicensed(string feature)
        {
            string value;
            // The null check comes first because Dictionary.TryGetValue throws on a null key. For
            // example, "1" or "yes" counts as licensed, while "0", "FALSE", "" or a missing entry
            // does not.
            return feature != null && Features.TryGetValue(feature, out value) && !string.IsNullOrEmpty(value)
                && value != "0" && !string.Equals(value, "false", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Derives from ExpandableObjectConverter and names itself as its own TypeConverter, so a
    /// PropertyGrid shows it as an expandable node. RequestLease reads Server and Port, and parses
    /// Port from text.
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

        public string Port { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }
    }
}
