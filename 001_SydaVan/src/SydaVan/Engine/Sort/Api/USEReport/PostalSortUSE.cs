using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Policy;
using System.Text;
using SydaVan.Core.PAF;
using SydaVan.Core.PAF.Batch;
using SydaVan.Engine.Sort.Api.Soccrates;
using SydaVan.IO.Columns;
using SydaVan.IO.Columns.LegacyFields;
using SydaVan.UniversalSortEngine;
using SydaVan.UniversalSortEngine.MailSort;
using SydaVan.LL.Logger;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Utils;
using Cysalin.LimeLicense;
using DataColumn = System.Data.DataColumn;

namespace SydaVan.Engine.Sort.Api.UseReport
{
    /// <summary>
    /// Class to control the function of the USE sortfiles
    /// </summary>
    public class PostalSortUSE : IPostalSort
    {
        #region Constants

        /// <summary>
        /// These values match the PostalSort constants, so changing a width in one class means
        /// changing it in the other to keep the same layout.
        /// </summary>
        private const int AddressCorrectionFieldLength = 33; // Fieldname to show the method of address correction used in the sort
        private const int MailmarkDpsFieldLength = 10; // Fieldname to hold mailmark DPS, used in batch handling processes  (Mailmark is now a standard DPS in this field) 
        private const int StageIdFieldLength = 10; // Fieldname to hold ac-hosted stageid, used in batch handling processes (NOT USED) 
        private const int MaxWeightFieldLength = 5; // Fieldname to hold ac-hosted mailmark maximum weight, used in batch handling processes (NOT USED) 
        private const int HostedWeightFieldLength = 8; // Fieldname to hold ac-hosted mailmark maximum weight, used in batch handling processes (NOT USED) 
        private const int InitialProgressLine = 99999; // Initial line number for progress counter
        private const int OutwardCodeStripLength = 2; // The number of chars stripped off the front of the postcode to make the outward code sortfiles use
        private const int SortfileFieldLength = 15;
        /// <summary>
        /// A larger starting progress line than InitialProgressLine, used for the extended counter.
        /// </summary>
        private const int InitialExtendedProgressLine = 99999999; // Initial line number for progress counter

        #endregion
        private int sortCount = 0;
        private Encoding fileEncoding = Encoding.GetEncoding("iso-8859-1");
        /// <summary>
        /// Readonly, created with the instance.
        /// </summary>
        private readonly List<UnicodeAnalysisResults> unicodeResults = new List<UnicodeAnalysisResults>();
        private BatchProcessor batchProcessor = null;

        // ReSharper disable once InconsistentNaming
        private readonly List<int> unicodeRecordNumbers = new List<int>();
        private SoccratesBuilder soccratesBuilder;
        private bool doSoccrates;
        private ILicence licence;

        // ReSharper disable once InconsistentNaming
        private StatusChangedEventHandler statusChangedHandler;

        // ReSharper disable once InconsistentNaming
        private AuditMessageReceivedHandler auditMessageHandler;

        // ReSharper disable once InconsistentNaming
        private WarningReceivedHandler warningMessageHandler;
        private OperationLogger operationLogger;
        private long inputRecordCount = 0;
        private long outputRecordCount = 0;
        /// <summary>
        /// Readonly, created with the instance: the item positions where a bag starts in the
        /// input being sorted.
        /// </summary>
        private readonly List<int> bagBreaks = new List<int>();
        private string inputFileName;
        private string outputFileName;
        private string logFileName;
        private string tempFolder;
        private string mailsortTable;
        private string bagCodeTable;
        private string reportFileName;
        private string dbfFileName;
        private string csvFileName;
        private static readonly string StandardSortfilesName = "Standard Sortfiles";
        /// <summary>
        /// sortIndices and bagIndices start as empty lists.
        /// </summary>
        private readonly List<int> sortIndices = new List<int>();
        private readonly List<int> bagIndices = new List<int>();
        private readonly int passCount;
        /// <summary>
        /// Selection count starts at seven.
        /// </summary>
        private int selectionCount = 7;
        /// <summary>
        /// Starts at the same value as InitialProgressLine, written as a literal.
        /// </summary>
        private int currentLine = 99999;
        private readonly UserOptions userOptions;
        private SystemSettings systemSettings = UserOptions.SystemSettings;
        private bool isFirstCygnusBagCode = false;
        private AdMailSeedHandler seedHandler;

        #region SortExtensions Variables

        /// <summary>
        /// Variables only used by sortfiles when the USE reporting is required
        /// </summary>
        public static string USEMailsortTableExtension = "Use_Altered";

        /// <summary>
        /// Variables only used by sortfiles when the USE reporting is required
        /// </summary>
        public static string CYGMailsortTableExtension = "Cyg_Altered";

        /// <summary>
        /// Variables only used by sortfiles when the USE reporting is required
        /// </summary>
        public static string MailsortTablePrefix = "mailsortTableV05"; 
        
        /// <summary>
        /// Variables only used by sortfiles when the USE reporting is required
        /// </summary>
        public static string MailsortTablePrefix2 = "mailsortTableSChain";

        /// <summary>
        /// Variables only used by sortfiles when the USE reporting is required
        /// </summary>
        public static string MailsortTablePrefixAC = "mailsortTableAC";

        #endregion

        #region Events

        /// <summary>
        /// Event that passed status information generated by the system though the dialogue.
        /// </summary>
        /// <param name="PhaseDescription">A refined description of the phase the system is currently in.</param>
        /// <param name="Phase">The phase code for use with the dialogue form.  Must fall in 1 to 11</param>
        /// <param name="Progress">The percentage complete of the maxmum bar size in the current phase</param>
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
        /// <param name="Cancel">For future cancel functionality, currently ignored and always returned false</param>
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
        /// Runs each input named in the options through the USE sort and writes its line listing,
        /// bag file and report beside the input. The licence is checked first: an invalid one ends
        /// the run with its licence code.
        /// </summary>
        /// <returns>0 (SwiftCmdResult.OK) or the SwiftCmdResult that ended the run</returns>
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
            int itemsPerBag = mailOptions.RoyalMail?.getCarrierForDSA(mailOptions.Dsa)?.MaxItems ?? 0;
            foreach (string input in inputs)
            {
                inputFileName = input;
                if (!System.IO.File.Exists(input))
                {
                    OnAudit("Input file not found: " + input);
                    return (int)SwiftCmdResult.InputFileDoesNotExist;
                }
                tempFolder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(input));
                var items = PostalSortRun.ReadItems<USEMailSortItem>(input, fileEncoding);
                inputRecordCount = items.Count;
                using (var sort = new USESort<USEMailSortItem>())
                {
                    sort.Sorting += (s, e) => OnStatus(e, SortProcessingStage.SortRecords);
                    sort.Allocating += (s, e) => OnStatus("Allocating bags", SortProcessingStage.PostSortTableAdjustment);
                    sort.ReportCreating += (s, e) => OnStatus(e, SortProcessingStage.GenerateReports);
                    sort.Setup(new USEParams { ItemsPerBag = itemsPerBag });
                    OnStatus("Populating the sort", SortProcessingStage.PopulateTable);
                    foreach (var item in items)
                    {
                        sort.Add(item);
                    }
                    sort.Prepare();
                    if (sort.SortStatus != SortStatuses.OK)
                    {
                        OnAudit("Sort status: " + sort.SortStatus);
                        return (int)SwiftCmdResult.AbandonSortation;
                    }
                    OnStatus("Writing the output", SortProcessingStage.GenerateOutput);
                    csvFileName = sort.GenerateCSVLineListing(System.IO.Path.Combine(tempFolder, System.IO.Path.GetFileNameWithoutExtension(input) + "_" + USESort<USEMailSortItem>.LineListingFileName), false);
                    outputFileName = sort.GenerateBagFile(System.IO.Path.Combine(tempFolder, System.IO.Path.GetFileNameWithoutExtension(input) + "_" + USESort<USEMailSortItem>.BagFileName), false);
                    bagBreaks.Clear();
                    bagBreaks.AddRange(sort.ReadAll().Select((item, index) => item.BagBreak == "Y" ? index : -1).Where(i => i >= 0));
                    reportFileName = System.IO.Path.Combine(tempFolder, System.IO.Path.GetFileNameWithoutExtension(input) + "_report.txt");
                    using (var report = sort.Report())
                    using (var file = System.IO.File.Create(reportFileName))
                    {
                        report.CopyTo(file);
                    }
                    outputRecordCount = sort.RecordsAdded();
                    OnAudit(input + ": " + outputRecordCount + " items sorted into " + bagBreaks.Count + " bags");
                    sortCount++;
                }
            }
            OnStatus("Completed", SortProcessingStage.CompletedOK);
            return (int)SwiftCmdResult.OK;
        }

        private void OnStatus(string description, SortProcessingStage stage)
        {
            StatusChanged?.Invoke(this, new CYSALINStatusChangedEventArgs { PhaseDescription = description, Phase = (int)stage, SortIndex = sortCount, TotalRecords = inputRecordCount });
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

        #region Private Classes
        /// <summary>
        /// Private class to track the usable options for a sortfile to be completed via the USE version of the admail.dll process
        /// </summary>
        internal class UseReportSettings
        {
            private bool includeHeader = false;
            private bool includeTrailer = false;
            private string reportName;
            private List<string> reportLines;
            /// <summary>
            /// Empty lines are skipped by default.
            /// </summary>
            private bool skipEmpty = true;

            public bool IncludeHeader { get => includeHeader; set => includeHeader = value; }

            public bool IncludeTrailer { get => includeTrailer; set => includeTrailer = value; }

            public string ReportName { get => reportName; set => reportName = value; }

            public List<string> ReportLines { get => reportLines; set => reportLines = value; }

            public bool SkipEmpty { get => skipEmpty; set => skipEmpty = value; }
        }

        /// <summary>
        /// Private class to store the record counts for the USE report
        /// </summary>
        internal class UseReportCounts
        {
            /// <summary>
            /// Totals start at zero; nothing shown requires the valid and error counts to add up to
            /// the total.
            /// </summary>
            private int totalRecords;
            private int validRecords;
            private int errorRecords;

            public int TotalRecords { get => totalRecords; set => totalRecords = value; }

            public int ValidRecords { get => validRecords; set => validRecords = value; }

            public int ErrorRecords { get => errorRecords; set => errorRecords = value; }
        }
        #endregion
    }
}
