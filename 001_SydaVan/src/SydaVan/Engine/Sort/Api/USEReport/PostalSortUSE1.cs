/*
 * Holds the state of a USE sort run behind IPostalSort1: the encoding, analysis results, the batch
 * processor, a SoccratesBuilder1, counters, index lists and the run's options. StatusChanged,
 * AuditMessageReceived and WarningMessageReceived carry progress, audit text and warnings to
 * subscribers. Two nested types group related values: SortSettings holds audit, status and report
 * choices, and PhaseCounts holds three counts. Static table names and extensions are shared by
 * every instance in the process.
 */
using log4net;
using SydaVan.Core.GeneralFunctions;
using SydaVan.Core.PAF.Batch;
using SydaVan.LL;
using SydaVan.LL.Logger;
using SydaVan.LL.Properties;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift;
using SydaVan.LL.SWIFTFileInfo;
using SydaVan.LL.Helpers;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.IO.IsolatedStorage;
using System.Text;
using System.Windows.Forms;
using SydaVan.Core.GeneralFunctions.Enums;
using SydaVan.Engine.Sort.Api.Soccrates;
using SydaVan.IO.Columns;
using SydaVan.IO.Delimited;
using SydaVan.IO.FixedWidth;
using SydaVan.IO.ZParser;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Planning;
using SydaVan.LL.Swift.SqLite;
using SydaVan.Swift.Coding.InputStreamAddressLine;
using Path = System.IO.Path;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.UseReport;

// ReSharper disable once InconsistentNaming
/// <summary>
///     This is the main class that controls the USE.
/// </summary>
// ReSharper disable once UnusedType.Global
public class PostalSortUSE1 : IPostalSort1
{
    private int encodingCodePage;
    private Encoding encoding;
    /// <summary>
    /// readonly fixes only the reference. The list can still gain and lose entries, but after
    /// construction the field cannot be pointed at a different list.
    /// </summary>
    private readonly List<UnicodeAnalysisResults1> unicodeAnalysisResults;
    private BatchProcessor batchProcessor;
    private readonly List<int> fieldIndexes;
    private SoccratesBuilder1 soccratesBuilder;
    private bool processingFlag;
    /// <summary>
    /// This field is public, static and writable, so a value set here is seen by every
    /// PostalSortUSE1 in the process.
    /// </summary>
    public static string USEMailsortTableExtension;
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
    private readonly List<int> selectionIndexes;
    private string workValue1;
    private string workValue2;
    private string workValue3;
    private string workValue4;
    private string workValue5;
    private string workValue6;
    private string workValue7;
    private string workValue8;
    private string workValue9;
    private const int MaxStartNumber = 99999999;
    public static string CYGMailsortTableExtension;
    public static string MailsortTablePrefix;
    public static string MailsortTablePrefix2;
    public static string MailsortTablePrefixAC;
    /// <summary>
    /// A static readonly field with no initialiser can be assigned only in the static constructor;
    /// if it is not assigned there, it stays null.
    /// </summary>
    private static readonly string tableName;
    private readonly List<int> firstIndexes;
    private readonly List<int> secondIndexes;
    private readonly int indexCount;
    private int processedCount;
    private int rejectedCount;
    /// <summary>
    /// This field can be assigned only in a constructor, and after that the reference stays fixed
    /// for the life of the object.
    /// </summary>
    private readonly UserOptions userOptions;
    private SystemSettings systemSettings;
    private bool runFlag;
    private AdMailSeedHandler1 adMailSeedHandler;

    /// <summary>
    ///     Used to pass status messages back to the user interface for display
    /// </summary>
    public event SydaVan.LL.SortMessages.StatusChangedEventHandler StatusChanged;

    public event SydaVan.LL.SortMessages.AuditMessageReceivedHandler AuditMessageReceived;
    public event SydaVan.LL.SortMessages.WarningReceivedHandler WarningMessageReceived;


    internal class SortSettings
    {
        private bool useAudit;
        private bool useStatus;
        private string reportName;
        /// <summary>
        /// ReportLines is a settable list property, so callers can either replace the list or
        /// change its contents.
        /// </summary>
        private List<string> reportLines;
        private bool includeHeader;



        public bool UseAudit { get; set; }

        public bool UseStatus { get; set; }

        public string ReportName { get; set; }

        public List<string> ReportLines { get; set; }

        public bool IncludeHeader { get; set; }
    }

    /// <summary>
    /// Groups three integer counts into one object.
    /// </summary>
    internal class PhaseCounts
    {
        private int firstCount;
        private int secondCount;
        private int thirdCount;

        public int FirstCount { get; set; }

        public int SecondCount { get; set; }

        public int ThirdCount { get; set; }
    }

    public delegate void AuditDelegate(string message);

    /// <summary>
    /// Cancel is passed by reference, so the handler can set it and the caller sees the new value
    /// after the call.
    /// </summary>
    public delegate void StatusDelegate(string PhaseDescription, int Phase, int Progress, int SortIndex,
        ref bool Cancel);
}
