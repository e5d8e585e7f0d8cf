/*
 * Holds where a Soccrates output goes and whether it is produced. SubDirectory, OutputFile and
 * DoSoccrates are read-only to callers, while the working values sit in private fields next to a
 * SoccratesWriter1 and the run's UserOptions. The string constants are fixed codes, grouped by
 * their names into *Code, *Format, *Class, *Service, *Sort, *Container and *Weight sets, plus a
 * unit text, a way count and one further text.
 */
using SydaVan.LL;
using SydaVan.LL.Properties;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.SWIFTFileInfo;

namespace SydaVan.Engine.Sort.Api.Soccrates;

// ReSharper disable once InconsistentNaming
public class SoccratesBuilder1
{
    /// <summary>
    /// subDirectory and outputFile hold folder and file-name text. SubDirectory and OutputFile
    /// expose values of the same kind without a setter, so callers can read them but cannot change
    /// them.
    /// </summary>
    private string subDirectory;
    private string outputFile;
    private string fileText;
    private bool doSoccrates;
    private bool optionFlag;
    // ReSharper disable once InconsistentNaming
    private UserOptions userOptions;
    private SoccratesWriter1 soccratesWriter;


    private const string SwiftName = "Swift";
    private const string RmCode = "RM";
    private const string CpCode = "CP";
    private const string OpCode = "OP";
    private const string SmCode = "SM";
    private const string UkmCode = "UKM";
    private const string WhiCode = "WHI";
    private const string LetterFormat = "Let";
    private const string LargeLetterFormat = "LL";
    private const string A3Format = "A3";
    private const string PacketFormat = "Pkt";
    private const string BusinessClass = "Biz";
    private const string AdvertisingClass = "Adv";
    private const string CatalogueClass = "Cat";
    private const string PublishingClass = "Pub";
    private const string SubscriptionClass = "Sub";
    private const string HighService = "High";
    private const string MailmarkService = "MM";
    private const string LowService = "Low";
    private const string PollService = "Poll";
    private const string NationalSort = "Nat";
    private const string ZonalSort = "Zonal";
    private const string SplitSort = "Split";
    private const string BagsContainer = "Bags";
    private const string TraysContainer = "Trays";
    private const string BundlesContainer = "Bundles";
    private const string AlpsContainer = "ALPs";
    private const string FixedWeight = "Fixed";
    private const string MixedWeight = "Mixed";
    private const string GramsUnit = "g";
    private const string FortyEightWay = "48WAY";
    private const string PamText = "PAM";



    /// <summary>
    ///     Get the subdirectoy in which SSC will be placed
    /// </summary>
    public string SubDirectory { get; }

    /// <summary>
    ///     Get the name that the SSC will have.
    /// </summary>
    public string OutputFile { get; }

    /// <summary>
    ///     Is the Soccrates enabled
    /// </summary>
    public bool DoSoccrates { get; }
}
