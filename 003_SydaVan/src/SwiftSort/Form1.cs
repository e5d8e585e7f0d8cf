using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Keyboard;
using DevComponents.Editors;
using MySql.Data.MySqlClient;
using SydaVan.IO;
using SydaVan.IO.Columns;
using SydaVan.IO.Columns.LegacyFields;
using SydaVan.IO.Options;
using SydaVan.LL.Swift;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.Winforms.Designer.SortUserControls.DSAUserControls;
using SydaVan.Winforms.Designer.UserControls;
using Cysalin.LimeLicense;
using SydaVan.UniversalSortEngine;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.Inifiles;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;
#pragma warning disable 1591

namespace SydaVan.SwiftSort
{
public partial class Form1 : Office2007Form
	{
		/// <summary>
		/// Imported from user32 so the form can send window messages directly, such as the
		/// WM_SYSCOMMAND value held in WM_SYSCOMMAND below.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
		/// <summary>
		/// Holds the licence details for the running session; it starts null and is set only after
		/// the licence has been read.
		/// </summary>
		private       LicenceInfo                          licenceInfo;
		/// <summary>
		/// Fixed display name of the program, kept apart from programTitle, which may change at run
		/// time.
		/// </summary>
		private const string                               ProgramName = "SwiftSort";
		private       string                               programTitle;
		/// <summary>
		/// Running totals for the current job; processedCount should never exceed recordCount while
		/// a run is in progress.
		/// </summary>
		private       int                                  recordCount = 0;
		private       int                                  processedCount = 0;
		/// <summary>
		/// Starts true so that first-launch handling happens once; it should be cleared after that
		/// handling finishes.
		/// </summary>
		private       bool                                 firstRun = true;
		private       bool                                 closing = false;
		/// <summary>
		/// Static, so it is shared by every form instance in the process. It guards against a
		/// second copy of the program starting and must stay referenced for as long as the program
		/// runs.
		/// </summary>
		private static System.Threading.Mutex              singleInstanceMutex;

		private const string ApplicationName = "SwiftSort";
		/// <summary>
		/// Names of the fields that carry 2D barcode data; the encoded and plain forms are kept
		/// under separate names so that each can be found on its own.
		/// </summary>
		private const string EncodedFields2DName = "sft_2D_EncodedFields";
		private const string Fields2DName = "sft_2D";
		/// <summary>
		/// Field name used to mark seed address records in the input.
		/// </summary>
		private const string SeedAddressFieldName = "Seed Address Field";

		private        ILicence                                    licence = null;
		/// <summary>
		/// Defaults to the universal sorter extension until a specific carrier sorter is chosen.
		/// </summary>
		private        string                                      sorterExtension               = GlobalVars.SorterExtUniversal;
		/// <summary>
		/// Taken from the shared singleton, so changes made through this reference are seen
		/// everywhere else that uses DefaultOptions.Instance.
		/// </summary>
		private        DefaultOptions                              defaultOptions        = DefaultOptions.Instance;
		private        string                                      jobName            = string.Empty;
		private        SystemSettings                              systemSettings = null;

		private TransferList transferList    = null;

		private        UserOptions                                 userOptions     = null;
		private        string                                      inputFileName      = string.Empty;
		private        string                                      outputFolder                  = string.Empty;
		private        OfficialAddressFields                       officialAddressFields = null;
		/// <summary>
		/// isProcessing and isCancelled are both read while a background run is active, so they
		/// should be changed only from the UI thread or at clear points between stages.
		/// </summary>
		private        bool                                        isProcessing       = false;
		private        bool                                        isCancelled     = false;
		private        Timer                                       splashTimer               = null;
		private        frmSplash                                   splashForm    = null;
		/// <summary>
		/// Holds one state entry for each input file being analysed; it starts empty rather than
		/// null, so it can be looped over without a check.
		/// </summary>
		private        List<AnalysingObjectState>                  analysingStates    = new List<AnalysingObjectState>();
		/// <summary>
		/// These three flags mark the pipeline stages in order. A later flag should never be true
		/// while an earlier one is still false.
		/// </summary>
		private        bool                                        analysisComplete  = false;
		private        bool                                        sortComplete  = false;
		private        bool                                        reportsComplete  = false;

		private        frmHowToProgress                            howToProgressForm   = null;

		private string[] inputHeaders = null;
		private string[] outputHeaders     = null;

		/// <summary>
		/// Holds changes made while a run is in progress so they can be applied once the run ends.
		/// </summary>
		private PendingState pendingState       = new PendingState();
		private List<string>   messages        = new List<string>();
		private bool           isMinimised       = false;

		/// <summary>
		/// WM_SYSCOMMAND equals 0x0112, and the value below, SC_CONTEXTHELP, equals 0xF180.
		/// Together they put the window into context-help mode.
		/// </summary>
		private const int      WM_SYSCOMMAND = 274;

		private const int SC_CONTEXTHELP = 61824;

		private bool           contextHelpMode         = false;
		private Image          backgroundImage;
		private bool           exampleDataLoaded      = false;
		private List<Winforms.Designer.UserControls.ExampleDataRecord> exampleDataRecords = new List<Winforms.Designer.UserControls.ExampleDataRecord>();
		/// <summary>
		/// A value of -1 means no example record is selected; any valid index runs from 0 to
		/// exampleDataRecords.Count - 1.
		/// </summary>
		private int            selectedExampleIndex      = -1;
		
		
		
		private        IContainer                    components;
		private        StyleManager                  styleManager;
		private        Bar                           mainBar;
		private        SuperTabControl               tabControl;
		private        SuperTabControlPanel          addressesTabPanel;
		private        SuperTabItem                  addressesTab;
		private        GroupPanel                    addressesGroupPanel;
		private        ButtonItem                    newJobButtonItem;
		private        ButtonItem                    openJobButtonItem;
		private        ButtonItem                    saveJobButtonItem;
		private        SuperTabControlPanel          bagInfoTabPanel;
		private        SuperTabItem                  bagInfoTab;
		private        SuperTabControlPanel          sortationTabPanel;
		private        SuperTabItem                  sortationTab;
		private        Command                       openCommand;
		private        Command                       saveCommand;
		private        ImageList                     smallImageList;
		private        ImageList                     largeImageList;
		private        SuperTabControlPanel          userDefinedTabPanel;
		private        GroupPanel                    userDefinedGroupPanel;
		private        SuperTabItem                  userDefinedTab;
		private        GroupPanel                    filesGroupPanel;
		private        LabelX                        filesLabel;
		private        ListViewEx                    filesListView;
		private        ButtonX                       addFileButton;
		private        ButtonX                       removeFileButton;
		private        ButtonX                       moveUpButton;
		private        ButtonX                       moveDownButton;
		private        ListViewEx                    historyListView;
		private        System.Windows.Forms.ColumnHeader fileNameColumn;
		private        System.Windows.Forms.ColumnHeader recordsColumn;
		private        System.Windows.Forms.ColumnHeader statusColumn;
		private        System.Windows.Forms.ColumnHeader dateColumn;
		private        System.Windows.Forms.ColumnHeader sizeColumn;
		private        System.Windows.Forms.ColumnHeader pathColumn;
		private        LabelX                        historyLabel;
		private        LabelX                        statusLabel;
		private        LabelItem                     statusLabelItem;
		private        LabelItem                     versionLabelItem;
		private        Command                       exitCommand;
		private        GroupPanel                    optionsGroupPanel;
		private        Command                       addFileCommand;
		private        Command                       removeFileCommand;
		private        OpenFileDialog                openFileDialog;
		private        Command                       browseFolderCommand;
		private        FolderBrowserDialog           folderBrowserDialog;
		private        GroupPanel                    outputGroupPanel;
		private        CheckBoxX                     overwriteCheckBox;
		private        CheckBoxX                     openFolderCheckBox;
		private        ButtonX                       browseOutputButton;
		private        ButtonX                       runButton;
		private        ButtonX                       cancelButton;
		private        GroupPanel                    resultsGroupPanel;
		private        ButtonX                       viewReportButton;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn1;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn2;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn3;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn4;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn5;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn6;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn7;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn8;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn9;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn10;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn11;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn12;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn13;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn14;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn15;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn16;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn17;
		private        GroupPanel                    notesGroupPanel;
		private        TextBoxX                      notesTextBox;
		private        GroupPanel                    summaryGroupPanel;
		private        GroupPanel                    totalsGroupPanel;
		private        LabelX                        totalsLabel;
		private        GroupPanel                    detailsGroupPanel;
		private        LabelX                        itemsLabel;
		private        LabelX                        bagsLabel;
		private        LabelX                        costLabel;
		private        LabelX                        discountLabel;
		private        ButtonX                       printButton;
		private        ButtonX                       exportButton;
		private        ButtonX                       closeButton;
		private        AdvTree                       resultsTree;
		private        Node                          summaryNode;
		private        Node                          bagsNode;
		private        Node                          itemsNode;
		private        Node                          reportsNode;
		private        Node                          filesNode;
		private        Node                          errorsNode;
		private        NodeConnector                 nodeConnector;
		private        ElementStyle                  elementStyle;
		private        OpenFileDialog                openSettingsDialog;
		private        System.ComponentModel.BackgroundWorker sortWorker;
		private        ButtonX                       loadSettingsButton;
		private        ButtonX                       saveSettingsButton;
		private        TouchKeyboard                 touchKeyboard;
		private        SaveFileDialog                saveFileDialog;
		private        ButtonX                       defaultsButton;
		private        GroupPanel                    bulkSortGroupPanel;
		private        Node                          bulkSortNode;
		/// <summary>
		/// Created here at field setup, so the control exists before the designer code adds it to
		/// its panel.
		/// </summary>
		private        ucBulkSort                    bulkSortControl     = new ucBulkSort();
		private        LabelX                        bulkSortLabel;
		private        GroupPanel                    mailingGroupPanel;
		private        LabelX                        mailingDateLabel;
		private        LabelX                        clientLabel;
		private        LabelX                        jobRefLabel;
		private        LabelX                        posterLabel;
		private        GroupPanel                    jobGroupPanel;
		private        TextBoxX                      jobNameTextBox;
		private        LabelX                        jobNameLabel;
		private        ButtonX                       jobBrowseButton;
		private        LabelX                        serviceLabel;
		private        CheckBoxX                     includeSeedsCheckBox;
		private        ComboBoxEx                    serviceComboBox;
		private        ComboItem                     firstServiceItem;
		private        ComboItem                     secondServiceItem;
		private        CheckBoxX                     mailmarkCheckBox;
		private        CheckBoxX                     zonalCheckBox;
		private        LabelX                        customerRefLabel;
		private        TextBoxX                      customerRefTextBox;
		private        LabelX                        supplyChainLabel;
		private        TextBoxX                      supplyChainTextBox;
		private        TextBoxX                      postingTextBox;
		private        TextBoxX                      collectionTextBox;
		private        ButtonX                       applyButton;
		private        ButtonX                       resetButton;
		private        Node                          userDefinedNode;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn18;
		private        DevComponents.AdvTree.ColumnHeader resultsColumn19;
		private        ExpandableSplitter            mainSplitter;
		private        ButtonX                       previewButton;
		private        ButtonX                       analyseButton;
		private        ButtonX                       defineButton;
		private        ButtonX                       clearButton;
		private        ContextMenuStrip              filesContextMenu;
		private        ToolStripMenuItem             removeMenuItem;
		private        CheckBoxX                     autoAnalyseCheckBox;
		/// <summary>
		/// analysisTimer, progressTimer, busyTimer and seedTimer all start null. Each must be
		/// created before it is started and disposed of when the form closes.
		/// </summary>
		private        Timer                         analysisTimer = null;
		private        GroupPanel                    progressGroupPanel;
		private        PictureBox                    readingPictureBox;
		private        LabelX                        readingLabel;
		private        PictureBox                    sortingPictureBox;
		private        LabelX                        sortingLabel;
		private        LabelX                        reportingLabel;
		private        PictureBox                    reportingPictureBox;
		private        LabelX                        completeLabel;
		private        PictureBox                    completePictureBox;
		private        Timer                         progressTimer   = null;
		private        StyleManager                  blueStyleManager;
		private        StyleManager                  silverStyleManager;
		private        SuperTooltip                  superTooltip;
		private        ToolStrip                     mainToolStrip;
		private        MenuStrip                     mainMenuStrip;
		private        ToolStripMenuItem             fileMenuItem;
		private        ToolStripMenuItem             helpMenuItem;
		private        wyDay.Controls.AutomaticUpdater automaticUpdater;
		private        DataGridViewButtonXColumn     editColumn;
		private        DataGridViewButtonXColumn     viewColumn;
		private        DataGridViewButtonXColumn     deleteColumn;
		private        ToolStripButton               newToolStripButton;
		private        ToolStripButton               openToolStripButton;
		private        ToolStripButton               saveToolStripButton;
		private        ToolStripButton               runToolStripButton;
		private        ToolStripSeparator            toolStripSeparator1;
		private        ToolStripButton               optionsToolStripButton;
		private        ToolStripButton               usersToolStripButton;
		private        ToolStripButton               licenceToolStripButton;
		private        ToolStripButton               updateToolStripButton;
		private        ToolStripSeparator            toolStripSeparator2;
		private        ToolStripButton               helpToolStripButton;
		private        ToolStripButton               aboutToolStripButton;
		private        ExpandableSplitter            filesSplitter;
		private        GroupPanel                    inputGroupPanel;
		private        DataGridViewX                 inputGrid;
		private        PictureBox                    warningPictureBox;
		private        LabelX                        warningLabel;
		private        ToolStripSeparator            toolStripSeparator3;
		private        ToolStripButton               exitToolStripButton;
		private        System.ComponentModel.BackgroundWorker analysisWorker;
		private        System.Windows.Forms.HelpProvider helpProvider;
		private        GroupPanel                    licenceGroupPanel;
		private        LabelX                        licenceLabel;
		private        LabelX                        expiryLabel;
		private        ButtonX                       activateButton;
		private        ButtonX                       renewButton;
		private        ButtonX                       detailsButton;
		private        LabelX                        licenceStatusLabel;
		private        ButtonX                       registerButton;
		private        Command                       helpCommand;
		private        CheckBoxX                     showReportsCheckBox;
		private        CheckBoxX                     printReportsCheckBox;
		private        System.Windows.Forms.DataGridViewImageColumn statusImageColumn;
		private        DataGridViewButtonXColumn     fileButtonColumn;
		private        DataGridViewLabelXColumn      fileNameLabelColumn;
		private        DataGridViewLabelXColumn      fileTypeLabelColumn;
		private        DataGridViewIntegerInputColumn recordCountColumn;
		private        DataGridViewDateTimeInputColumn fileDateColumn;
		private        DataGridViewLabelXColumn      fileStatusLabelColumn;
		private        DataGridViewButtonXColumn     defineButtonColumn;
		private        DataGridViewButtonXColumn     analyseButtonColumn;
		private        DataGridViewLabelXColumn      formatLabelColumn;
		private        DataGridViewLabelXColumn      resultLabelColumn;
		private        TextBoxX                      logTextBox;
		private        CircularProgress              busyProgress;
		private        Timer                         busyTimer  = null;
		private        ControlContainerItem          progressContainerItem;
		private        LabelX                        itemCountLabel;
		private        LabelX                        bagCountLabel;
		private        LabelX                        elapsedLabel;
		private        CheckBoxX                     showDetailsCheckBox;
		private        LabelX                        seedCountLabel;
		private        LabelX                        seedLabel;
		private        CheckBoxX                     useSeedsCheckBox;
		private        Timer                         seedTimer = null;
		private        SuperTabControlPanel          exampleTabPanel;
		private        SuperTabItem                  exampleTab;
		private        System.Windows.Forms.GroupBox exampleGroupBox;
		private        System.Windows.Forms.GroupBox fieldsGroupBox;
		private        CYSALINNavigator2                 exampleNavigator;
		private        System.Windows.Forms.DataGridView exampleGrid;
		private        System.Windows.Forms.DataGridView fieldsGrid;
		private        System.Windows.Forms.DataGridViewTextBoxColumn fieldNameColumn;
		private        DataGridViewComboBoxExColumn  fieldMappingColumn;
		private        System.Windows.Forms.ComboBox mappingComboBox;
		private        System.Windows.Forms.GroupBox mappingGroupBox;
		private        System.Windows.Forms.Label mappingLabel;
		private        System.Windows.Forms.Label fieldLabel;
		private        TextBoxX                      mappingTextBox;
		private        TextBoxX                      fieldTextBox;

		/// <summary>
		/// Shown when the Singleton switch is on and another copy of the program already runs.
		/// </summary>
		internal const string AlreadyRunningMessage = ProgramName + " is already running.";

		public Form1()
		{
			InitializeComponent();
			programTitle = ProgramName;
			Text = programTitle;
			ShowSplash();
		}

		/// <summary>
		/// Reads the Singleton switch in Settings.ini beside the program; when it is on, takes
		/// singleInstanceMutex and answers false if another copy already holds it.
		/// </summary>
		internal static bool OnlyInstance()
		{
			if (!Ini.Singleton())
				return true;
			bool createdNew;
			singleInstanceMutex = new Mutex(true, ApplicationName + ".SingleInstance", out createdNew);
			return createdNew;
		}

		/// <summary>
		/// Shows the splash while the program starts; splashTimer closes it.
		/// </summary>
		private void ShowSplash()
		{
			splashForm = new frmSplash();
			splashForm.Show();
			splashTimer = new Timer { Interval = 2000 };
			splashTimer.Tick += (s, e) => CloseSplash();
			splashTimer.Start();
		}

		private void CloseSplash()
		{
			splashTimer.Stop();
			if (splashForm != null)
				splashForm.Close();
			splashForm = null;
		}

        /// <summary>
        /// The states follow the order of analysis: a file moves from NotAnalysed to either
        /// AnalysedOk or AnalysedFailed, and FullyDefined comes after AnalysedOk.
        /// </summary>
        enum inputFileStatus
        {
            NotAnalysed,
            AnalysisInProgress,
            AnalysedOk,
            AnalysedFailed,
            FullyDefined
        }

		enum SortOrder : int 
		{
			Ascending,
		    Descending,
		     None
		}
		enum Priority : int 
		{
			Low,
		    Normal,
		     High
		}

		/// <summary>
		/// The run stages are listed in pipeline order from Pending to Completed. Failed,
		/// Cancelled, Skipped and Unknown are end states and come after it.
		/// </summary>
		enum ProcessStage : int 
		{
			Pending,
		    Reading,
            Validating,
		    Allocating,
		    Sorting,
		    Reporting,
		    Completed,
		    Failed,
		    Cancelled,
		    Skipped,
		    Unknown
		}

		/// <summary>
		/// The values are stored as ints in declaration order, so adding a new size in the middle
		/// would change the number of every size after it.
		/// </summary>
		enum ItemSize : int 
		{

			Small,

			Medium,

			Large,

			Oversize,

			Bulky,

			Letter,

			Parcel

		}
	}
}
