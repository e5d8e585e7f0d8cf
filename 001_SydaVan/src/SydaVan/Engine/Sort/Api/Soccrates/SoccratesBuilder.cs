using System.Linq;
using SydaVan.IO.Columns;
using SydaVan.LL;
using SydaVan.LL.Logger;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Utils;

namespace SydaVan.Engine.Sort.Api.Soccrates
{
    /// <summary>
    /// Class to create the SOCCRATES reporting table from a SWIFT csv file
    /// </summary>
    public class SoccratesBuilder
    {
        #region Constants

        /// <summary>
        /// Constant to describe the row name for Swift as the MOD "supplier"
        /// </summary>
        private const string SwiftSupplier = "Swift";
        /// <summary>
        /// Constant to describe the sortfile 5a code within the Mailsort sortfile fieldname
        /// <para>May not be required, but was used in the original version of sortfiles</para>
        /// </summary>
        private const string RmCode = "RM";
        /// <summary>
        /// Constant to describe the row name for packet stuff for the MOD "carrier"
        /// </summary>
        private const string CpCode = "CP";
        /// <summary>
        /// Constant to describe the row name for oversize packet stuff for the MOD "machine"
        /// </summary>
        private const string OpCode = "OP";
        /// <summary>
        /// Constant to describe the row name for Skilled and Mechanised stuff for the MOD "collection"
        /// </summary>
        private const string SmCode = "SM";
        /// <summary>
        /// Constant to describe the row name for UK MailSortTable and use stuff for the MOD "service"
        /// <para>May not be required</para>
        /// </summary>
        private const string UkmCode = "UKM";
        /// <summary>
        /// Constant to describe the row name for the Whistl MOD "operator"
        /// </summary>
        private const string WhiCode = "WHI";

        /// <summary>
        /// Constant set for the letter Let %
        /// </summary>
        private const string LetterItem = "Let";
        /// <summary>
        /// Constant set for the letter LL %
        /// </summary>
        private const string LargeLetterItem = "LL";
        /// <summary>
        /// Constant set for the letters A3 %
        /// </summary>
        private const string A3Item = "A3";
        /// <summary>
        /// Constant set for the packets Pkt %
        /// </summary>
        private const string PacketItem = "Pkt";
        /// <summary>
        /// Constant set for the item within the business part ala "LL Biz Let" %
        /// </summary>
        private const string BusinessItem = "Biz";
        /// <summary>
        /// Constant set for the item within the advertising part ala "LL Adv Pkt" %
        /// </summary>
        private const string AdvertisingItem = "Adv";
        /// <summary>
        /// Constant set for the item within the title part ala "LL Cat Let" %
        /// </summary>
        private const string CatalogueItem = "Cat";
        /// <summary>
        /// Constant set for the item within the publication part ala "LL Pub A3" %
        /// </summary>
        private const string PublicationItem = "Pub";
        /// <summary>
        /// Constant set for the item within the subscriber part ala "LL Sub Pkt" %
        /// </summary>
        private const string SubscriberItem = "Sub";
        /// <summary>
        /// Constant set for the item within the circumstance part ala "LL High Let" %
        /// </summary>
        private const string HighItem = "High";
        /// <summary>
        /// Constant set for the item within the circumstance part ala "LL MM Pkt" %
        /// </summary>
        private const string MmItem = "MM";
        /// <summary>
        /// Constant set for the item within the circumstance part ala "LL Low A3" %
        /// </summary>
        private const string LowItem = "Low";
        /// <summary>
        /// Constant set for the item within the base part ala "FP Poll AP %"
        /// </summary>
        private const string PollBase = "Poll";
        /// <summary>
        /// Constant set for the item within the base part ala "FP Nat AP %"
        /// </summary>
        private const string NationalBase = "Nat";
        /// <summary>
        /// Constant set for the item within the base part ala "FP Zonal AP %"
        /// </summary>
        private const string ZonalBase = "Zonal";
        /// <summary>
        /// Constant set for the item within the base part ala "FP Split Bags %", "FP Split Trays %", "FP Split Bundles %" or "FP Split ALPs %"
        /// </summary>
        private const string SplitBase = "Split";
        /// <summary>
        /// Constant set for the item within the item base part ala "FP Split Bags %"
        /// </summary>
        private const string BagsItem = "Bags";
        /// <summary>
        /// Constant set for the item within the item base part ala "FP Split Trays %"
        /// </summary>
        private const string TraysItem = "Trays";
        /// <summary>
        /// Constant set for the item within the base part ala "FP Split Bundles %"
        /// </summary>
        private const string BundlesItem = "Bundles";
        /// <summary>
        /// Constant set for the item within the base part ala "FP Split ALPs %"
        /// </summary>
        private const string AlpsItem = "ALPs";
        /// <summary>
        /// Constant set for the item within the base part ala "FP Fixed MM %"
        /// </summary>
        private const string FixedBase = "Fixed";
        /// <summary>
        /// Constant set for the item within the base part ala "FP Mixed MM %"
        /// </summary>
        private const string MixedBase = "Mixed";

        /// <summary>
        /// Constant set for the item within the charge type part ala "FP Fixed MM g"
        /// </summary>
        private const string GramsCharge = "g";
        /// <summary>
        /// Constant set for the item within the charge type part ala "FP Split MM PCNT"
        /// </summary>
        private const string FortyEightWayCharge = "48WAY";
        /// <summary>
        /// Constant set for the item within the charge type part ala "FP MM PCNT"
        /// </summary>
        private const string PamCharge = "PAM";

        #endregion
        /// <summary>
        /// Backing fields for the read-only properties of the same names, which are get-only
        /// auto-properties and so do not read them.
        /// </summary>
        private string subDirectory;

        private string outputFile;

        // ReSharper disable once InconsistentNaming
        private string soccratesFolder;
        /// <summary>
        /// Holds the same information as DoSoccrates and isInitialised; the builder's state depends
        /// on both.
        /// </summary>
        private bool doSoccrates;
        private bool isInitialised;
        private UserOptions userOptions;
        private SoccratesWriter soccratesWriter;

        #region Properties

        /// <summary>
        /// Property to return the subdirectory to be used as an extension to the existing output folder 
        /// </summary>
        public string SubDirectory { get; }

        /// <summary>
        /// Property to return the full output path and to be used for creating the SOCCRATES data file
        /// </summary>
        public string OutputFile { get; }

        /// <summary>
        /// Property to say whether the class is configuring for creating a SOCCRATES file (yes/no)
        /// </summary>
        public bool DoSoccrates { get; }

        #endregion
    }
}
