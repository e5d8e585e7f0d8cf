using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using File = System.IO.File;
using Cysalin.LimeLicense;
using SydaVan.Core.PAF;
using SydaVan.Core.PAF.Batch;
using SydaVan.IO.Columns;
using SydaVan.IO.Columns.LegacyFields;
using SydaVan.LL.Logger;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Utils;
using DataColumn = System.Data.DataColumn;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Class to handle the execution of the sortfiles via the PostalSort private dll/cmake/sortengine/mailsort exe
    /// </summary>
    public class PostalSort : IPostalSort
    {
        // ReSharper disable MemberCanBePrivate.Global
        // ReSharper disable NotAccessedField.Global
        // ReSharper disable LocalVariableHidesMember
        // ReSharper disable NotAccessedField.Local

        #region Constants

        private const string Utf8EncodingName = "Unicode (UTF-8)";
        /// <summary>
        /// Each of these field lengths is a character width in the output record.
        /// </summary>
        private const int AddressCorrectionFieldLength = 33; // Fieldname to show the method of address correction used in the sort
        private const int MailmarkDpsFieldLength = 10; // Fieldname to hold mailmark DPS, used in batch handling processes (Mailmark is now a standard DPS in this field 
        private const int StageIdFieldLength = 10; // Fieldname to hold ac-hosted stageid, used in batch handling processes 
        private const int MaxWeightFieldLength = 5; // Fieldname to hold ac-hosted mailmark maximum weight, used in batch handling processes 
        private const int HostedWeightFieldLength = 8; // Fieldname to hold ac-hosted mailmark maximum weight, used in batch handling processes 
        /// <summary>
        /// The progress counter starts at this value rather than at zero.
        /// </summary>
        private const int InitialProgressLine = 99999; // Initial line number for progress counter
        private const int OutwardCodeStripLength = 2; // The number of chars stripped off the front of the postcode to make the outward code sortfiles use
        /// <summary>
        /// Cygnus versions above this number are not supported.
        /// </summary>
        private const int LatestCygnusVersion = 16; // The newest version of Cygan system supported by this release

        #endregion

        #region Private members
        private bool isRunning = false;
        private int sortCount = 0;
        private AdMailSeedHandler seedHandler;
        private int errorCount = 0;
        /// <summary>
        /// Defaults to ISO-8859-1, a single-byte encoding, so characters outside Latin-1 cannot be
        /// written as they stand; unicodeResults records where they occur.
        /// </summary>
        private Encoding fileEncoding = Encoding.GetEncoding("iso-8859-1");
        private List<UnicodeAnalysisResults> unicodeResults;
        private BatchProcessor batchProcessor;
        private List<int> unicodeRecordNumbers = new List<int>();
        private ILicence licence;
        private bool isFirstCygnusBagCode = false; // Flag to say whether the first BagCode.Cyg option is appearing for the first time
        private StatusChangedEventHandler statusChangedHandler;
        private AuditMessageReceivedHandler auditMessageHandler;
        private WarningReceivedHandler warningMessageHandler;
        private OperationLogger operationLogger;
        private long inputRecordCount = 0;
        private long outputRecordCount = 0;
        /// <summary>
        /// Null until the sort assigns it.
        /// </summary>
        private List<int> bagBreaks = null;
        private string inputFileName;
        private string outputFileName;
        private string logFileName;
        private string tempFolder;
        private string mailsortTable;
        private string bagCodeTable;
        private string reportFileName;
        private string dbfFileName;
        private string csvFileName;

        /// <summary>
        /// The prefix of the mailsort tables
        /// </summary>
        public static string MailsortTablePrefix = "mailsortTableV05";

        /// <summary>
        /// The prefix of the supply chain mailsort tables
        /// </summary>
        public static string MailsortTablePrefix2 = "mailsortTableSChain";

        /// <summary>
        /// The prefix of the address correction mailsort tables
        /// </summary>
        public static string MailsortTablePrefixAC = "mailsortTableAC";
        /// <summary>
        /// These paths are static, so all instances share them; tableLock guards concurrent access.
        /// </summary>
        private static string mailsortTablePath;
        private static string mailsortTablePath2;
        private static string mailsortTablePathAC;
        private static string mailsortTableFolder;
        /// <summary>
        /// A single shared lock object serialises table setup across instances.
        /// </summary>
        private static object tableLock = new object();
        private List<int> sortIndices;
        private List<int> bagIndices;
        private int currentSortIndex = 0;
        /// <summary>
        /// A static lock, so log writes from every instance go through it one at a time.
        /// </summary>
        private static object logLock = new object();
        private int passCount;
        private int currentLine = 0;
        private DateTime startTime;
        private List<Guid> sessionIds = new List<Guid>();
        private UserOptions userOptions;
        private SystemSettings systemSettings = SydaVan.LL.Swift.Options.UserOptions.SystemSettings;
        #endregion

        #region DataDllImports
        /// <summary>
        /// The native call fills the response StringBuilder (passed by value, as a buffer), so it
        /// must have enough capacity before the call.
        /// </summary>
        [DllImport("PostalSort.dll", EntryPoint = "PostalSorter")]
        private static extern int PostalSorter(StatusDelegate statusCallback, string parameters, int parameterLength, StringBuilder response, ref int responseLength);

        /// <summary>
        /// This validator has the same parameter string shape as PostalSorter but takes no status
        /// callback.
        /// </summary>
        [DllImport("PostalSort.dll", EntryPoint = "PostalSorterValidator")]
        private static extern int PostalSorterValidator(string parameters, int parameterLength, StringBuilder response);
        #endregion

        #region Events

        /// <summary>
        /// Event that passed status information generated by the system though the dialogue.
        /// </summary>
        /// <param name="PhaseDescription">A refined description of the phase the system is currently in.</param>
        /// <param name="Phase">The phase code for use with the dialogue form.  Must fall in 1 to 11</param>
        /// <param name="Progress">The percentage complete of the maximum bar size in the current phase</param>
        /// <param name="SortIndex">For batch and multiple bag code sorts, the index of the invidiual sortfile.</param>
        /// <param name="Cancel">For future cancel functionality.</param>
        public event StatusChangedEventHandler StatusChanged;

        /// <summary>
        /// Event that is fired to post audit messages back through to the sorter dialogue
        /// </summary>
        /// <param name="MessageType">The severity of the message as defined in the <see cref="LL.SortMessages"/> framework.</param>
        /// <param name="MessageName">A category name for the message which can be used to filter the messages.</param>
        /// <param name="MessageDetail">The body of the message.</param>
        /// <param name="MessageCode">A 32bit integer to document the message</param>
        public event AuditMessageReceivedHandler AuditMessageReceived;

        /// <summary>
        /// Event that is fired to post audit messages back through to the sorter dialogue
        /// </summary>
        /// <param name="MessageType">The severity of the message as defined in the <see cref="LL.SortMessages"/> framework.</param>
        /// <param name="MessageName">A category name for the message which can be used to filter the messages.</param>
        /// <param name="MessageDetail">The body of the message.</param>
        /// <param name="MessageCode">A 32bit integer to document the message</param>
        public event WarningReceivedHandler WarningMessageReceived;

        #endregion

        #region Delegate Methods

        /// <summary>
        /// Delegate to report audit messages.
        /// </summary>
        /// <param name="message"></param>
        public delegate void AuditDelegate(string message);

        /// <summary>
        /// Delegate to report the raw status information from the postal sort dll
        /// </summary>
        /// <param name="PhaseDescription">The text phase description directly from the postal sort dll</param>
        /// <param name="Phase">The phase number directly from the postal sort dll</param>
        /// <param name="Progress">The percentage complete of the phase directly from the postal sort dll</param>
        /// <param name="SortIndex">The sortfile index, for identification purposes, directly from the postal sort dll</param>
        /// <param name="Cancel">Set true by the caller to ask the postal sort dll to stop</param>
        public delegate void StatusDelegate(string PhaseDescription, int Phase, int Progress, int SortIndex, ref bool Cancel);

        #endregion

        #region Commands

        /// <summary>
        /// Validates the Mailmark batch (unique) reference of the options
        /// </summary>
        public SwiftCmdResult ValidateUniqueRef(ref UserOptions mailOptions, bool allowTruncation)
        {
            return PostalSortRun.ValidateUniqueRef(mailOptions, allowTruncation, OnWarning);
        }

        /// <summary>
        /// Checks the ASOG settings of the options
        /// </summary>
        public SwiftCmdResult CheckAsog(UserOptions mailOptions, ref string errmsg)
        {
            return PostalSortRun.CheckAsog(mailOptions, ref errmsg);
        }

        /// <summary>
        /// Runs the sort of each input named in the options through the PostalSort engine. The
        /// licence is checked first: an invalid one ends the run with its licence code.
        /// </summary>
        /// <returns>0 (SwiftCmdResult.OK) or the SwiftCmdResult / engine code that ended the run</returns>
        public int cmdExecute(SystemSettings systemSettings, TransferList transferList, UserOptions mailOptions, bool automation, ILicence cysalinLimeLmLicense, LicenceInfo licenceInfo, LicenceBandMethod licenseBandMethod)
        {
            licence = cysalinLimeLmLicense;
            List<string> inputs;
            SwiftCmdResult result = PostalSortRun.Start(licence, mailOptions, OnAudit, out inputs);
            if (result != SwiftCmdResult.OK)
            {
                return (int)result;
            }
            this.systemSettings = systemSettings ?? this.systemSettings;
            userOptions = mailOptions;
            startTime = DateTime.Now;
            isRunning = true;
            try
            {
                string band = licenseBandMethod != null ? licenseBandMethod(licence.Permissions) : licence.GetLicenceBand();
                foreach (string input in inputs)
                {
                    inputFileName = input;
                    if (!File.Exists(input))
                    {
                        OnAudit("Input file not found: " + input);
                        return (int)SwiftCmdResult.InputFileDoesNotExist;
                    }
                    tempFolder = Path.GetDirectoryName(Path.GetFullPath(input));
                    outputFileName = Path.Combine(tempFolder, Path.GetFileNameWithoutExtension(input) + "_sorted.csv");
                    logFileName = Path.ChangeExtension(outputFileName, ".log");
                    mailsortTable = Path.Combine(tempFolder, MailsortTablePrefix + currentSortIndex);
                    inputRecordCount = PostalSortRun.CountRecords(input, fileEncoding);
                    string parameters = string.Join(";", "INPUT=" + input, "OUTPUT=" + outputFileName, "LOG=" + logFileName,
                        "TABLE=" + mailsortTable, "RECORDS=" + inputRecordCount, "BAND=" + band, "AUTOMATION=" + (automation ? 1 : 0),
                        "TRANSFERS=" + (transferList?.Items?.Count ?? 0), "SORTINDEX=" + currentSortIndex);
                    var response = new StringBuilder(1024);
                    if (PostalSorterValidator(parameters, parameters.Length, response) != 0)
                    {
                        OnAudit(response.ToString());
                        return (int)SwiftCmdResult.ValidationError;
                    }
                    response.Clear();
                    int responseLength = response.Capacity;
                    int code = PostalSorter(OnSorterStatus, parameters, parameters.Length, response, ref responseLength);
                    OnAudit(response.ToString());
                    if (code != 0)
                    {
                        errorCount++;
                        return code;
                    }
                    sortCount++;
                    currentSortIndex++;
                }
                return (int)SwiftCmdResult.OK;
            }
            finally
            {
                isRunning = false;
            }
        }

        /// <summary>
        /// Passes the engine's status on through StatusChanged; a handler that sets Cancelled
        /// asks the engine to stop
        /// </summary>
        private void OnSorterStatus(string PhaseDescription, int Phase, int Progress, int SortIndex, ref bool Cancel)
        {
            var status = new CYSALINStatusChangedEventArgs
            {
                PhaseDescription = PhaseDescription, Phase = Phase, Progress = Progress, SortIndex = SortIndex, TotalRecords = inputRecordCount
            };
            StatusChanged?.Invoke(this, status);
            Cancel = status.Cancelled;
        }

        private void OnAudit(string message)
        {
            AuditMessageReceived?.Invoke(this, new CYSALINMessageEventArgs { Str = message });
        }

        private void OnWarning(string message)
        {
            WarningMessageReceived?.Invoke(this, new CYSALINWarningEventArgs { Str = message });
        }

        #endregion
    }
}
