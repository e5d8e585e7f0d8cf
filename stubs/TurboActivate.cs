// Stand-in for the TurboActivate wrapper (machine-locked activation through an outside native
// library that cannot be had). It ALWAYS refuses: never activated, never genuine, no product key,
// no features, and every activation or deactivation (online or by file) fails. Only the members
// FixedLicence calls.
namespace Cysalin.LimeLicense.TA
{
    public class TurboActivate
    {
        /// <summary>The answer of every refused call (0 would be success).</summary>
        public const uint Refused = 1U;

        public TurboActivate(string versionGuid, string datFilePath)
        {
            VersionGUID = versionGuid;
            DatFilePath = datFilePath;
        }

        public string VersionGUID { get; }

        public string DatFilePath { get; }

        public bool IsActivated() => false;

        public IsGenuineResult IsGenuine() => IsGenuineResult.NotGenuine;

        /// <summary>Days left to re-verify after an internet error: none.</summary>
        public uint GenuineDays() => 0U;

        public bool IsDateValid(string date, TA_DateCheckFlags flags) => false;

        public string GetPKey() => null;

        public string GetFeatureValue(string name) => null;

        public uint Activate(string extraData) => Refused;

        public uint ActivationRequestToFile(string fileName, string extraData) => Refused;

        public uint ActivateFromFile(string fileName) => Refused;

        public uint Deactivate() => Refused;

        public uint DeactivationRequestToFile(string fileName) => Refused;
    }
}
