using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Marked serializable so seed lists can be saved and reloaded whole.
    /// </summary>
    [System.Serializable]
    public class AdmailSeed1
    {
        /// <summary>
        /// Public static fields that are not readonly, so any code can change these codes at run
        /// time.
        /// </summary>
        public static string JIC = "JIC";

        /// <summary>
        /// The UCID code is "UPU", not "UCID".
        /// </summary>
        public static string UCID = "UPU";

        public static string JOBNUMBER = "JNO";

        /// <summary>
        /// Carrier the seed is meant for.
        /// </summary>
        public Carrier MailProvider { get; set; }

        /// <summary>
        /// The type of the seed
        /// </summary>
        public SeedType1 SeedType { get; set; }

        /// <summary>
        /// Gets the addressed category.
        /// </summary>
        /// <value>
        /// The addressed category.
        /// </value>
        public AddressedCategory AddressedCategory { get; set; }

        /// <summary>
        /// Gets/Sets the user code id
        /// </summary>
        public string Ucid { get; set; }

        /// <summary>
        /// Gets/Sets the seed description used in Parallel Monitoring
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Address line 1
        /// </summary>
		public string Address1 { get; set; }

        /// <summary>
        /// Address line 2
        /// </summary>
		public string Address2 { get; set; }

        /// <summary>
        /// Address line 3
        /// </summary>
		public string Address3 { get; set; }

        /// <summary>
        /// Address line 4
        /// </summary>
		public string Address4 { get; set; }

        /// <summary>
        /// Address line 5
        /// </summary>
		public string Address5 { get; set; }

        /// <summary>
        /// Address line 6
        /// </summary>
		public string Address6 { get; set; }

        /// <summary>
        /// Address line 7
        /// </summary>
		public string Address7 { get; set; }

        /// <summary>
        /// Gets/Sets the post code
        /// </summary>
        public string DPS { get; set; }

        /// <summary>
        /// Get the DBF filename that this seed is pointing to
        /// </summary>
        public string DbfFilename { get; set; }

        /// <summary>
        /// Gets/Sets the URN
        /// </summary>
        public string URN { get; set; }
    }
}
