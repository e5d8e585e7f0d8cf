/*
 * Holds the state of a postal sort run behind IPostalSort1 and declares the entry points into the
 * native PostalSort.dll. StatusChanged, AuditMessageReceived and WarningMessageReceived carry
 * progress, audit text and warnings out to subscribers, and a private handler field sits beside
 * each event. SortWithDll takes a StatusDelegate callback, the settings text with its length, a
 * StringBuilder for a message and a result code by reference. ValidateWithDll takes the same
 * settings and message but no callback. Static table prefixes, table names and lock objects are
 * shared by every instance in the process, while counters, index lists and work values belong to
 * one instance.
 */
using log4net;
using SydaVan.Core.GeneralFunctions;
using SydaVan.Core.GeneralFunctions.Enums;
using SydaVan.Core.GeneralFunctions.Processes;
using SydaVan.Core.GeneralFunctions.Required;
using SydaVan.Core.PAF.Batch;
using SydaVan.Core.RuleActions;
using SydaVan.Engine.Sort.Api.Writers;
using SydaVan.IO.CollatedAdMail;
using SydaVan.IO.Columns;
using SydaVan.LL;
using SydaVan.LL.Enums;
using SydaVan.LL.Helpers;
using SydaVan.LL.Logger;
using SydaVan.LL.Properties;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Planning;
using SydaVan.LL.Swift.SqLite;
using SydaVan.Swift.Coding.InputStreamAddressLine;
using SydaVan.Utils.Ttim;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SydaVan.LL.Data;
using SydaVan.LL.Swift.Options;
using SydaVan.IO.Delimited;
using SydaVan.IO.FixedWidth;
using SydaVan.IO.ZParser;
using Path = System.IO.Path;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api;

// ReSharper disable once InconsistentNaming

/// <summary>
///     The sort class for SWIFT Standard
/// </summary>
public class PostalSort1 : IPostalSort1
{
    private bool processingFlag;
    private int recordCount;
    private AdMailSeedHandler1 adMailSeedHandler;
    /// <summary>
    /// Equals the EncodingName that .NET gives its UTF-8 encoding, so an encoding can be recognised
    /// as UTF-8 by its display name.
    /// </summary>
    private const string Utf8EncodingName = "Unicode (UTF-8)";
    private int encodingCodePage;
    private System.Text.Encoding encoding;

    private List<UnicodeAnalysisResults1> unicodeAnalysisResults;
    private BatchProcessor batchProcessor;
    private List<int> fieldIndexes;
    private Cysalin.LimeLicense.ILicence licence;
    private bool licenceValid;

    // ReSharper disable once InconsistentNaming
    private StatusChangedEventHandler statusChangedHandler;
    private AuditMessageReceivedHandler auditMessageHandler;
    private WarningReceivedHandler warningHandler;
    private const int FieldWidthA = 33;
    private const int FieldWidthB = 10;
    private const int FieldWidthC = 10;
    private const int FieldWidthD = 5;
    private const int FieldWidthE = 8;
    private const int MaxSequence = 99999;
    private const int MinimumCount = 2;
    private const int PhaseTotal = 16;
    private OperationLogger operationLogger;
    private long startTicks;
    private long endTicks;
    private List<int> selectionIndexes;
    private string workValue1;
    private string workValue2;
    private string workValue3;
    private string workValue4;
    private string workValue5;
    private string workValue6;
    private string workValue7;
    private string workValue8;
    private string workValue9;
    /// <summary>
    /// Public, static and not readonly: any code can replace it, and every PostalSort1 on every
    /// thread in the process sees the change.
    /// </summary>
    public static string MailsortTablePrefix;

    public static string MailsortTablePrefix2;

    public static string MailsortTablePrefixAC;
    private static string tableNameA;
    private static string tableNameB;
    private static string tableNameC;
    private static string tableNameD;
    /// <summary>
    /// These lock objects are static, so a lock taken on one of them blocks all PostalSort1 objects
    /// in the process, not only the current one.
    /// </summary>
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

    /// <summary>
    ///     Used to pass status messages back to the user interface for display
    /// </summary>
    public event StatusChangedEventHandler StatusChanged;
    public event AuditMessageReceivedHandler AuditMessageReceived;
    public event WarningReceivedHandler WarningMessageReceived;

    /// <summary>
    ///     Entry point for Sorting when used by the .DLL - The method is called by the SWIFT code.
    /// </summary>
    [DllImport("PostalSort.dll", EntryPoint = "PostalSorter")]
    private static extern int SortWithDll(StatusDelegate statusCallback, string settings, int settingsLength, StringBuilder message, ref int resultCode);

    /// <summary>
    ///     Entry point for Validating when used by the .DLL - The method is called by the SWIFT code.
    /// </summary>
    [DllImport("PostalSort.dll", EntryPoint = "PostalSorterValidator")]
    private static extern int ValidateWithDll(string settings, int settingsLength, StringBuilder message);

    public delegate void AuditDelegate(string message);

    /// <summary>
    /// This is the progress callback handed to SortWithDll. Cancel is passed by reference, so the
    /// caller sees any value the handler assigns once the call returns. A delegate passed to native
    /// code must stay referenced from managed code for as long as the native side may call it, or
    /// the garbage collector can reclaim it.
    /// </summary>
    public delegate void StatusDelegate(string PhaseDescription, int Phase, int Progress, int SortIndex,
        ref bool Cancel);
}
