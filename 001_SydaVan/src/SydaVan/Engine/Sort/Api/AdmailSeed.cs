using System.Xml.Serialization;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Class to load the seed parameters from the Seeds XML file
    /// </summary>
    [System.Serializable]
    public class AdmailSeed 
    {
        /// <summary>
        /// The type of seed to be used when building an ADMAIL file
        /// </summary>
        // ReSharper disable once MemberCanBePrivate.Global
        public static string JIC = "JIC";
        /// <summary>
        /// The type of seed to be used when building an ADMAIL file
        /// </summary>
        // ReSharper disable once MemberCanBePrivate.Global
        public static string UCID = "UCID";
        /// <summary>
        /// The type of seed to be used when building an ADMAIL file
        /// </summary>
        // ReSharper disable once MemberCanBePrivate.Global
        public static string JOBNUMBER = "JOB NUMBER";
        /// <summary>
        /// The Carrier the seed is attached to - "Royal Mail" or "TNT"
        /// </summary>
        public SydaVan.LL.Swift.Options.Carrier MailProvider { get; set; } = SydaVan.LL.Swift.Options.Carrier.RoyalMail;
        /// <summary>
        /// The type of seed to be used when building an ADMAIL file
        /// </summary>
        public SeedType SeedType { get; set; }

        /// <summary>
        /// The type of Addressed of Admail seed
        /// </summary>
        public SydaVan.LL.Swift.Options.Mailing.AddressedCategory AddressedCategory { get; set; }

        /// <summary>
        /// The assigned ID for the seed
        /// </summary>
        public string UniqueCustomerId { get; set; } = "";

        /// <summary>
        /// A description of the purpose of the seed
        /// </summary>
        public string Description { get; set; } = "";

        /// <summary>
        /// Part of the Addressee to be attached to the seed
        /// </summary>
        public string AddressLine1 { get; set; } = "";

        /// <summary>
        /// Part of the Addressee to be attached to the seed
        /// </summary>
        public string AddressLine2 { get; set; } = "";

        /// <summary>
        /// Part of the Addressee to be attached to the seed
        /// </summary>
        public string AddressLine3 { get; set; } = "";

        /// <summary>
        /// Part of the Addressee to be attached to the seed
        /// </summary>
        public string AddressLine4 { get; set; } = "";

        /// <summary>
        /// Part of the Addressee to be attached to the seed
        /// </summary>
        public string AddressLine5 { get; set; } = "";

        /// <summary>
        /// Part of the Addressee to be attached to the seed
        /// </summary>
        public string AddressLine6 { get; set; } = "";

        /// <summary>
        /// Part of the Addressee to be attached to the seed
        /// </summary>
        public string AddressLine7 { get; set; } = "";

        /// <summary>
        /// The DPS of the seed
        /// </summary>
        public string DPS { get; set; } = "";

        /// <summary>
        /// The path and filename of the dbf file used to generate the seed
        /// <para>This is assigned within the software, no need to provide it in the seeds xml file</para>
        /// </summary>
        public string DbfFilename { get; set; }

        /// <summary>
        /// The URN of the seed to be used in sort files
        /// </summary>
        public string URN { get; set; } = "";
    }
}
