/*
 * Runs the unsorted USE for each input named in the user's options and forwards its progress,
 * audit text and warnings to subscribers. cmdExecute first hands the licence and options to
 * PostalSortRun.Start, which returns the list of inputs. For each input it reads the items into a
 * USEUnsortedMailmark and prepares it. It then writes a bag breakdown file beside the input and
 * sends the planning analysis text as an audit message. ValidateUniqueRef and CheckAsog pass
 * straight through to PostalSortRun, with warnings raised on WarningMessageReceived. Counters and
 * options stay on the instance between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SydaVan.Core.PAF.Batch;
using SydaVan.Engine.Sort.Api.Soccrates;
using SydaVan.IO.Columns;
using SydaVan.IO.Columns.LegacyFields;
using SydaVan.UniversalSortEngine;
using SydaVan.UniversalSortEngine.MailSort;
using SydaVan.LL;
using SydaVan.LL.Helpers;
using SydaVan.LL.Logger;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using Path = System.IO.Path;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.UseReport;

// ReSharper disable once InconsistentNaming
/// <summary>
///     This is the main class that controls the unsorted USE.
/// </summary>
// ReSharper disable once UnusedType.Global
public class PostalSortUSEunsorted : IPostalSort1
{
    private const string Utf8EncodingName = "Unicode (UTF-8)";
    private int encodingCodePage;
    private Encoding encoding;
    private List<UnicodeAnalysisResults> unicodeAnalysisResults;
    private BatchProcessor batchProcessor;
    private List<int> fieldIndexes;
    private BatchCounts batchCounts;
    private SoccratesBuilder soccratesBuilder;
    private Cysalin.LimeLicense.ILicence licence;
    private SydaVan.LL.SortMessages.StatusChangedEventHandler statusChangedHandler;
    private SydaVan.LL.SortMessages.AuditMessageReceivedHandler auditMessageHandler;
    private SydaVan.LL.SortMessages.WarningReceivedHandler warningHandler;
    private const int FieldWidthA = 33;
    private const int FieldWidthB = 10;
    private const int FieldWidthC = 10;
    private const int FieldWidthD = 5;
    private const int FieldWidthE = 8;
    private const int MaxSequence = 99999;
    private const int MinimumCount = 2;
    private const int PhaseTotal = 15;
    private OperationLogger operationLogger;
    private long startTicks;
    private long endTicks;
    private List<int> selectionIndexes;
    private const int MaxStartNumber = 99999999;
    private string workValue1;
    private string workValue2;
    private string workValue3;
    private string workValue4;
    private string workValue5;
    private string workValue6;
    private string workValue7;
    private string workValue8;
    private string workValue9;
    private bool processingFlag;
    public static string USEMailsortTableExtension;
    public static string CYGMailsortTableExtension;


    public static string MailsortTablePrefix;
    public static string MailsortTablePrefix2;
    public static string MailsortTablePrefixAC;
    private static string tableName;
    private static object syncRoot;
    private List<int> firstIndexes;
    private List<int> secondIndexes;
    private int indexCount;
    private static object fileLock;
    private int processedCount;
    private int rejectedCount;
    private DateTime startTime;
    private List<Guid> jobIds;
    private UserOptions userOptions;
    private SystemSettings systemSettings;
    private bool runFlag;
    private AdMailSeedHandler adMailSeedHandler;

    /// <summary>
    ///     Used to pass status messages back to the user interface for display
    /// </summary>
    public event StatusChangedEventHandler StatusChanged;
    public event AuditMessageReceivedHandler AuditMessageReceived;
    public event WarningReceivedHandler WarningMessageReceived;


    internal class ResultOptions
    {
        private bool useAudit;
        private bool useStatus;
        private string reportName;
        private List<string> reportLines;
        private bool includeHeader;



        public bool UseAudit { get; set; }

        public bool UseStatus { get; set; }

        public string ReportName { get; set; }

        public List<string> ReportLines { get; set; }

        public bool IncludeHeader { get; set; }
    }

    internal class BatchCounts
    {
        private int firstCount;
        private int secondCount;
        private int thirdCount;

        public int FirstCount { get; set; }

        public int SecondCount { get; set; }

        public int ThirdCount { get; set; }
    }

    /// <summary>
    /// Validates the Mailmark batch (unique) reference of the options
    /// </summary>
    public SwiftCmdResult ValidateUniqueRef(ref UserOptions mailOptions, bool allowTruncation)
    {
        // Each warning text from PostalSortRun is wrapped in a CYSALINWarningEventArgs. If nothing
        // is subscribed, the ?. drops it.
        return PostalSortRun.ValidateUniqueRef(mailOptions, allowTruncation,
            m => WarningMessageReceived?.Invoke(this, new CYSALINWarningEventArgs { Str = m }));
    }

    /// <summary>
    /// Checks the ASOG settings of the options
    /// </summary>
    public SwiftCmdResult CheckAsog(UserOptions mailOptions, ref string errmsg)
    {
        // errmsg is passed on by reference, so any message PostalSortRun assigns reaches this
        // method's caller.
        return PostalSortRun.CheckAsog(mailOptions, ref errmsg);
    }

    /// <summary>
    /// Runs each input named in the options through the unsorted USE (items bagged in input
    /// order) and writes its bag breakdown and planning analysis beside the input. The licence is
    /// checked first: an invalid one ends the run with its licence code.
    /// </summary>
    /// <returns>0 (SwiftCmdResult.OK) or the SwiftCmdResult that ended the run</returns>
    public int cmdExecute(SystemSettings systemSettings, TransferList transferList, UserOptions mailOptions, bool automation,
        Cysalin.LimeLicense.ILicence cysalinLimeLmLicense, Cysalin.LimeLicense.LicenceInfo licenceInfo, Cysalin.LimeLicense.LicenceBandMethod licenseBandMethod)
    {
        licence = cysalinLimeLmLicense;
        List<string> inputs;
        // Start receives the licence, the options and an audit callback. inputs is read only after
        // it returns OK.
        SwiftCmdResult result = PostalSortRun.Start(licence, mailOptions,
            message => AuditMessageReceived?.Invoke(this, new CYSALINMessageEventArgs { Str = message }), out inputs);
        if (result != SwiftCmdResult.OK)
        {
            return (int)result;
        }
        // Options and settings are stored only after Start succeeds, so a failed start leaves the
        // previous run's values on the instance.
        userOptions = mailOptions;
        this.systemSettings = systemSettings;
        startTime = DateTime.Now;
        // ISO-8859-1 maps each byte to one character, so any byte sequence decodes without error.
        // This line overwrites whatever encoding was set before.
        encoding = Encoding.GetEncoding("iso-8859-1");
        // If RoyalMail is null or getCarrierForDSA returns null, the chain yields null and
        // itemsPerBag becomes 0.
        int itemsPerBag = mailOptions.RoyalMail?.getCarrierForDSA(mailOptions.Dsa)?.MaxItems ?? 0;
        foreach (string input in inputs)
        {
            // A missing input ends the whole run at once. Inputs before it have already written
            // their files, and inputs after it are not read.
            if (!File.Exists(input))
            {
                AuditMessageReceived?.Invoke(this, new CYSALINMessageEventArgs { Str = "Input file not found: " + input });
                return (int)SwiftCmdResult.InputFileDoesNotExist;
            }
            // GetFullPath first resolves a relative input against the current directory, so the
            // output folder is the input's actual folder.
            string folder = Path.GetDirectoryName(Path.GetFullPath(input));
            // Each input gets a new sorter, which is disposed at the end of the block even if a
            // step throws.
            using (var unsorted = new USEUnsortedMailmark<USEMailSortItemMailmarkDSA>())
            {
                // Preparing events are forwarded as StatusChanged, with the event text as the
                // phase description and PopulateTable as the stage.
                unsorted.Preparing += (s, e) => StatusChanged?.Invoke(this, new CYSALINStatusChangedEventArgs { PhaseDescription = e, Phase = (int)SortProcessingStage.PopulateTable });
                // Setup is called before any Add, and an itemsPerBag of 0 is passed on unchanged.
                unsorted.Setup(new USEParams { ItemsPerBag = itemsPerBag });
                foreach (var item in PostalSortRun.ReadItems<USEMailSortItemMailmarkDSA>(input, encoding))
                {
                    unsorted.Add(item);
                }
                // Prepare runs after the last Add and before the bag breakdown and planning report
                // are produced.
                unsorted.Prepare();
                // For an input of C:\data\mail.txt, the breakdown is written to
                // C:\data\mail_BagBreakdown.csv.
                unsorted.GenerateBagBreakdownFile(Path.Combine(folder, Path.GetFileNameWithoutExtension(input) + "_BagBreakdown.csv"), false);
                // The whole planning analysis is read to its end and raised as a single audit
                // message, and the reader is disposed afterwards.
                using (var reader = new StreamReader(unsorted.PlanningAnalysisReport()))
                {
                    AuditMessageReceived?.Invoke(this, new CYSALINMessageEventArgs { Str = reader.ReadToEnd() });
                }
                // processedCount is not reset in this method, so it totals the records from every
                // input and from repeated calls on the same instance.
                processedCount += unsorted.RecordsAdded();
            }
        }
        // Completed is raised only after every input has been processed; the early returns above
        // skip it.
        StatusChanged?.Invoke(this, new CYSALINStatusChangedEventArgs { PhaseDescription = "Completed", Phase = (int)SortProcessingStage.CompletedOK });
        return (int)SwiftCmdResult.OK;
    }

    public delegate void AuditDelegate(string message);

    public delegate void StatusDelegate(string PhaseDescription, int Phase, int Progress, int SortIndex,
        ref bool Cancel);
}
