/*
 * Main window of the program. It holds one job, a UserOptions object whose Inputs list names the
 * input files, and drives that job from choosing files to a finished sort. Input files are
 * analysed one at a time on analysisWorker, and an analysed file gets a file definition whose
 * records are paged into the Example tab through exampleNavigator. userOptions.Inputs and
 * analysingStates are parallel by index, so the methods that add, remove or reorder inputs change
 * both, and ShowInputs pads analysingStates before it redraws. RunSort hands the job,
 * systemSettings, transferList and the licence to the sort engine on sortWorker, whose events come
 * back through ReportProgress to the progress labels and the log.
 */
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
using Cysalin.LimeLicence.Forms;
using SydaVan.UniversalSortEngine;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.Inifiles;
using SydaVan.LL.kbCsv;
using SydaVan.LL.TSBdataReader;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;
#pragma warning disable 1591

namespace SydaVan.SwiftSort
{
public partial class Form1 : Office2007Form
	{
		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
		/// <summary>
		/// Names the program and the licence file beside it. CheckLicence builds it, and it is
		/// handed to the sort, the licence dialog and the activation form.
		/// </summary>
		private       LicenceInfo                          licenceInfo;
		private const string                               ProgramName = "SwiftSort";
		private       string                               programTitle;
		private       int                                  recordCount = 0;
		private       int                                  processedCount = 0;
		private       bool                                 firstRun = true;
		private       bool                                 closing = false;
		/// <summary>
		/// Static so that the mutex stays referenced, and owned, for as long as the process runs
		/// once OnlyInstance has created it.
		/// </summary>
		private static System.Threading.Mutex              singleInstanceMutex;

		private const string ApplicationName = "SwiftSort";
		private const string EncodedFields2DName = "sft_2D_EncodedFields";
		private const string Fields2DName = "sft_2D";
		private const string SeedAddressFieldName = "Seed Address Field";

		/// <summary>
		/// Set by CheckLicence and replaced by ActivateLicence when activation returns a licence.
		/// SortWork passes it to the engine.
		/// </summary>
		private        ILicence                                    licence = null;
		private        string                                      sorterExtension               = GlobalVars.SorterExtUniversal;
		/// <summary>
		/// Starts as the shared DefaultOptions.Instance. EditDefaults replaces both this field and
		/// the shared instance, so the two stay the same object.
		/// </summary>
		private        DefaultOptions                              defaultOptions        = DefaultOptions.Instance;
		private        string                                      jobName            = string.Empty;
		/// <summary>
		/// Taken from the static UserOptions.SystemSettings in the constructor and replaced by
		/// LoadSettings. It is read by the sort and written by ShowHelp.
		/// </summary>
		private        SystemSettings                              systemSettings = null;

		/// <summary>
		/// Created once in the constructor, and the same list is passed to every sort run.
		/// </summary>
		private TransferList transferList    = null;

		/// <summary>
		/// The current job. NewJob and OpenJob replace it whole, and the worker threads read it
		/// while an analysis or a sort runs.
		/// </summary>
		private        UserOptions                                 userOptions     = null;
		private        string                                      inputFileName      = string.Empty;
		private        string                                      outputFolder                  = string.Empty;
		private        OfficialAddressFields                       officialAddressFields = null;
		private        bool                                        isProcessing       = false;
		private        bool                                        isCancelled     = false;
		private        Timer                                       splashTimer               = null;
		private        frmSplash                                   splashForm    = null;
		/// <summary>
		/// One analysis state per entry of userOptions.Inputs, at the same index. Its State byte
		/// holds an inputFileStatus value.
		/// </summary>
		private        List<AnalysingObjectState>                  analysingStates    = new List<AnalysingObjectState>();
		/// <summary>
		/// Set in AnalysisDone whether that analysis succeeded or failed.
		/// </summary>
		private        bool                                        analysisComplete  = false;
		/// <summary>
		/// Set at the end of a run, and true only when the engine answered OK. reportsComplete
		/// follows it.
		/// </summary>
		private        bool                                        sortComplete  = false;
		private        bool                                        reportsComplete  = false;

		private        frmHowToProgress                            howToProgressForm   = null;

		/// <summary>
		/// Field names of the file shown on the Example tab, filled from the first record that the
		/// navigator reports after a new reader is set.
		/// </summary>
		private string[] inputHeaders = null;
		private string[] outputHeaders     = null;

		private PendingState pendingState       = new PendingState();
		/// <summary>
		/// Every logged line of the session. RunSort clears the text box but not this list.
		/// </summary>
		private List<string>   messages        = new List<string>();
		private bool           isMinimised       = false;

		private const int      WM_SYSCOMMAND = 274;

		private const int SC_CONTEXTHELP = 61824;

		private bool           contextHelpMode         = false;
		private Image          backgroundImage;
		private bool           exampleDataLoaded      = false;
		private List<Winforms.Designer.UserControls.ExampleDataRecord> exampleDataRecords = new List<Winforms.Designer.UserControls.ExampleDataRecord>();
		/// <summary>
		/// Index into userOptions.Inputs of the file shown on the Example tab. It is -1 before any
		/// file has been shown.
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
		/// Built when the form is constructed. ShowSortation gives it the options it edits.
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

		/// <summary>
		/// Shows a file dialog, a dialog form or a message; tests hand in their own answers.
		/// </summary>
		internal Func<CommonDialog, DialogResult> showDialog = d => d.ShowDialog();
		internal Func<Form, DialogResult> showForm = f => f.ShowDialog();
		internal Action<string> showMessage = m => MessageBox.Show(m, ProgramName);

		public Form1()
		{
			// Must run first: NewJob, ShowInputs and CheckLicence below write to controls that it
			// creates.
			InitializeComponent();
			programTitle = ProgramName;
			Text = programTitle;
			ShowSplash();
			NewJob();
			// Read after NewJob, from the static property rather than from the new job, so that
			// every job shares the same settings object.
			systemSettings = UserOptions.SystemSettings;
			transferList = new TransferList();
			// Runs last because ShowLicence writes to the licence labels.
			CheckLicence();
		}

		/// <summary>
		/// Reads the Singleton switch in Settings.ini beside the program; when it is on, takes
		/// singleInstanceMutex and answers false if another copy already holds it.
		/// </summary>
		internal static bool OnlyInstance()
		{
			// With the switch off there is no check, and every copy starts.
			if (!Ini.Singleton())
				return true;
			bool createdNew;
			// Asks for ownership at creation. createdNew comes back false when another process
			// already holds a mutex of this name.
			singleInstanceMutex = new Mutex(true, ApplicationName + ".SingleInstance", out createdNew);
			// The lock file is tried only when the mutex was new, so a copy that loses the mutex
			// takes no file lock.
			return createdNew && LockInstanceFile();
		}

		/// <summary>
		/// Mono's named mutexes are seen by their own process only, so there a lock on a file in
		/// the temporary folder stands for the mutex between copies of the program.
		/// </summary>
		private static System.IO.FileStream instanceLock;

		private static bool LockInstanceFile()
		{
			// Not running on Mono, so the named mutex alone decides.
			if (Type.GetType("Mono.Runtime") == null)
				return true;
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), ApplicationName + ".SingleInstance.lock");
			// The share mode lets a second copy open the file, so that it fails at Lock rather
			// than at opening.
			var file = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
			try
			{
				// Locks the first byte only. A second process asking for the same byte gets an
				// IOException.
				file.Lock(0, 1);
			}
			catch (System.IO.IOException)
			{
				// The losing copy closes its handle, so it holds nothing on the file.
				file.Dispose();
				return false;
			}
			// Kept in a static field and left open: the lock lasts until this stream is closed,
			// and therefore until the process ends.
			instanceLock = file;
			return true;
		}

		/// <summary>
		/// Shows the splash while the program starts; splashTimer closes it.
		/// </summary>
		private void ShowSplash()
		{
			splashForm = new frmSplash();
			splashForm.Show();
			// A 2000 ms timer, so the splash shows for about two seconds after the form starts to
			// build.
			splashTimer = new Timer { Interval = 2000 };
			// CloseSplash stops the timer, so this handler runs once.
			splashTimer.Tick += (s, e) => CloseSplash();
			splashTimer.Start();
		}

		private void CloseSplash()
		{
			// Stopped before closing so that no second tick reaches a splash that is already
			// closed.
			splashTimer.Stop();
			if (splashForm != null)
				splashForm.Close();
			splashForm = null;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The main window opens over the splash, so the splash is raised again until the timer
			// closes it.
			if (splashForm != null)
				splashForm.BringToFront();
		}

		#region Job files

		/// <summary>
		/// Starts an empty job, with the Royal Mail parameters that the Sortation tab's forms edit.
		/// </summary>
		private void NewJob()
		{
			userOptions = new UserOptions
			{
				Inputs = new List<InputDataFile>(),
				// Level has no member for 0, and the job must save, so it starts at the first level.
				RoyalMail = new SydaVan.LL.Swift.Options.DSAs.RoyalMailParameters { RoyalMail = new SydaVan.LL.Swift.Options.Mailing.RoyalMailForDsa { Level = SydaVan.LL.Swift.Options.Mailing.Level.First } }
			};
			// The states belong to the old job's files. Clearing them lets ShowInputs build fresh
			// ones for the new, empty Inputs list.
			analysingStates.Clear();
			jobName = string.Empty;
			jobNameTextBox.Text = jobName;
			ShowInputs();
			ShowSortation();
		}

		private void OpenJob()
		{
			// The same dialog serves AddFiles, which sets its own filter and multi-select, so both
			// are set again on every use.
			openFileDialog.Filter = "Jobs (*.xml)|*.xml";
			openFileDialog.Multiselect = false;
			if (showDialog(openFileDialog) != DialogResult.OK)
				return;
			// A missing or malformed file throws out of ReadXml, and the current job stays as it
			// was.
			userOptions = ReadXml<UserOptions>(openFileDialog.FileName);
			// A job saved with no input files can read back with a null list. ShowInputs and
			// AddFiles need a list.
			if (userOptions.Inputs == null)
				userOptions.Inputs = new List<InputDataFile>();
			// Records where the job was read from on the job object itself.
			userOptions.Filepath = openFileDialog.FileName;
			// The states of the previous job's files do not apply to this job's files.
			analysingStates.Clear();
			// The job name is the file name without its extension: "Spring.xml" becomes "Spring".
			jobName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
			jobNameTextBox.Text = jobName;
			ShowInputs();
			ShowSortation();
		}

		private void SaveJob()
		{
			// Trimmed, so a name made only of spaces counts as empty and stops the save.
			jobName = jobNameTextBox.Text.Trim();
			if (jobName.Length == 0)
			{
				showMessage("Enter a job name before saving the job.");
				return;
			}
			saveFileDialog.Filter = "Jobs (*.xml)|*.xml";
			// Offers the job name as the file name. A different name chosen in the dialog does not
			// change jobName.
			saveFileDialog.FileName = jobName + ".xml";
			if (showDialog(saveFileDialog) != DialogResult.OK)
				return;
			userOptions.Filepath = saveFileDialog.FileName;
			// File.Create truncates an existing file, so saving over a job replaces it whole.
			WriteXml(saveFileDialog.FileName, userOptions);
			statusLabelItem.Text = "Saved " + saveFileDialog.FileName;
		}

		private void LoadSettings()
		{
			openSettingsDialog.Filter = "Settings (*.xml)|*.xml";
			if (showDialog(openSettingsDialog) != DialogResult.OK)
				return;
			systemSettings = ReadXml<SystemSettings>(openSettingsDialog.FileName);
			// Also set on the static property, so that code reading UserOptions.SystemSettings
			// sees the loaded settings.
			UserOptions.SystemSettings = systemSettings;
			// Redraws the bulk-sort tree, which shows settings that may have changed.
			ShowSortation();
			statusLabelItem.Text = "Loaded " + openSettingsDialog.FileName;
		}

		private void SaveSettings()
		{
			saveFileDialog.Filter = "Settings (*.xml)|*.xml";
			saveFileDialog.FileName = "SystemSettings.xml";
			if (showDialog(saveFileDialog) != DialogResult.OK)
				return;
			WriteXml(saveFileDialog.FileName, systemSettings);
			statusLabelItem.Text = "Saved " + saveFileDialog.FileName;
		}

		/// <summary>
		/// Builds a serializer for T on each call. IO and format errors pass to the caller.
		/// </summary>
		private static T ReadXml<T>(string path)
		{
			using (var stream = System.IO.File.OpenRead(path))
				return (T)new System.Xml.Serialization.XmlSerializer(typeof(T)).Deserialize(stream);
		}

		/// <summary>
		/// Creates or truncates the target before serializing, so a failure part way leaves a
		/// partial file.
		/// </summary>
		private static void WriteXml<T>(string path, T value)
		{
			using (var stream = System.IO.File.Create(path))
				new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(stream, value);
		}

		/// <summary>
		/// Edits the shared defaults; OK keeps the edits, Cancel drops them.
		/// </summary>
		private void EditDefaults()
		{
			using (var editor = new Defaults.DefaultsEditor { FormCaption = "Defaults", SelectedObject = defaultOptions })
			{
				if (showForm(editor) != DialogResult.OK)
					return;
				// Read back from the editor, which may have replaced the object it was given.
				defaultOptions = (DefaultOptions)editor.SelectedObject;
				// Published as the shared instance so that other code using
				// DefaultOptions.Instance sees the edits.
				DefaultOptions.Instance = defaultOptions;
				ShowSortation();
			}
		}

		#endregion

		#region Input files

		private void AddFiles()
		{
			openFileDialog.Filter = "All files (*.*)|*.*";
			openFileDialog.Multiselect = true;
			if (showDialog(openFileDialog) != DialogResult.OK)
				return;
			// Appends in the dialog's order after the files already in the job. A file that is
			// already there is added again.
			foreach (string path in openFileDialog.FileNames)
			{
				var info = new System.IO.FileInfo(path);
				userOptions.Inputs.Add(new InputDataFile
				{
					FileDetails = new InputFile { FileName = info.Name, Path = info.FullName, Size = info.Exists ? info.Length : 0 }
				});
			}
			ShowInputs();
		}

		/// <summary>
		/// Index of the first selected item in the files list, or -1 when nothing is selected. List
		/// rows line up with userOptions.Inputs.
		/// </summary>
		private int SelectedInput => filesListView.SelectedIndices.Count > 0 ? filesListView.SelectedIndices[0] : -1;

		private void RemoveFile()
		{
			int index = SelectedInput;
			if (index < 0)
				return;
			// Both lists lose the same index, which keeps the files and their states paired.
			userOptions.Inputs.RemoveAt(index);
			analysingStates.RemoveAt(index);
			ShowInputs();
		}

		/// <summary>
		/// Moves the selected input file by one place (-1 up, +1 down) and keeps it selected.
		/// </summary>
		private void MoveFile(int by)
		{
			int index = SelectedInput;
			int target = index + by;
			// For example, index 2 with by = -1 gives target 1. Index 0 with by = -1 gives -1, so
			// nothing moves.
			if (index < 0 || target < 0 || target >= userOptions.Inputs.Count)
				return;
			// Swaps the file and its analysis state together so that the pairing by index survives
			// the move.
			var file = userOptions.Inputs[index];
			userOptions.Inputs[index] = userOptions.Inputs[target];
			userOptions.Inputs[target] = file;
			var state = analysingStates[index];
			analysingStates[index] = analysingStates[target];
			analysingStates[target] = state;
			ShowInputs();
			// ShowInputs rebuilds the list and drops the selection, so the moved item is selected
			// again at its new place.
			filesListView.Items[target].Selected = true;
		}

		/// <summary>
		/// Shows the job's input files in the list and the grid, with each file's analysis.
		/// </summary>
		private void ShowInputs()
		{
			// Adds a state for each input beyond the current count, so analysingStates[i] exists
			// for every file drawn below.
			while (analysingStates.Count < userOptions.Inputs.Count)
				analysingStates.Add(new AnalysingObjectState());
			// Both views are rebuilt from scratch rather than updated in place.
			filesListView.Items.Clear();
			inputGrid.Rows.Clear();
			for (int i = 0; i < userOptions.Inputs.Count; i++)
			{
				InputFile file = userOptions.Inputs[i].FileDetails;
				FileDefinitionInput definition = userOptions.Inputs[i].Definition;
				// The stored byte is turned back into its inputFileStatus name. The byte is the
				// member's position in that enum.
				string status = ((inputFileStatus)analysingStates[i].State).ToString();
				// Files that have not been analysed show an empty record count.
				string records = definition == null ? string.Empty : definition.quantity;
				// Columns in order: name, records, status, size in bytes, full path.
				filesListView.Items.Add(new ListViewItem(new[] { file.FileName, records, status, file.Size.ToString(), file.Path }));
				inputGrid.Rows.Add(file.FileName, definition == null ? string.Empty : definition.format, records, status, "Analyse");
			}
		}

		/// <summary>
		/// Analyses the selected input file (or the first) on analysisWorker.
		/// </summary>
		private void AnalyseFile(int index)
		{
			// A bad index or a running analysis makes the request do nothing, so at most one
			// analysis runs at a time.
			if (index < 0 || index >= userOptions.Inputs.Count || analysisWorker.IsBusy)
				return;
			// Marked and redrawn before the worker starts, so the row shows the analysis in
			// progress at once.
			analysingStates[index].State = (byte)inputFileStatus.AnalysisInProgress;
			ShowInputs();
			// The index travels as the worker argument so that AnalysisDone knows which file the
			// result belongs to.
			analysisWorker.RunWorkerAsync(index);
		}

		/// <summary>
		/// Runs on the worker thread. It touches no controls and reads only the file's path from
		/// the job.
		/// </summary>
		private void AnalysisWork(object sender, DoWorkEventArgs e)
		{
			int index = (int)e.Argument;
			string path = userOptions.Inputs[index].FileDetails.Path;
			// Starts empty and is replaced by whatever FinishedProc hands over before Analyse
			// returns.
			var result = new SydaVan.LL.SimpleFileAnalysis.SomeStruct();
			if (!System.IO.File.Exists(path))
			{
				result.AnalysisResult = SydaVan.LL.SimpleFileAnalysis.FileAnalysisResult.IOError;
				result.ErrorMessage = "The input file does not exist: " + path;
			}
			else
			{
				var wrapper = new SydaVan.LL.SimpleFileAnalysis.SimpleFileAnalyserWrapper(path);
				// The handler overwrites the captured local, and that value is the one packed into
				// e.Result below.
				wrapper.FinishedProc += s => result = s;
				wrapper.Analyse();
			}
			// Packs the index with the result, since the completed event carries only one object.
			e.Result = new object[] { index, result };
		}

		/// <summary>
		/// BackgroundWorker raises this on the thread that started it, the UI thread, so it may
		/// update controls.
		/// </summary>
		private void AnalysisDone(object sender, RunWorkerCompletedEventArgs e)
		{
			var answer = (object[])e.Result;
			int index = (int)answer[0];
			var result = (SydaVan.LL.SimpleFileAnalysis.SomeStruct)answer[1];
			// Only AnalysedOK counts as success. Every other result, IOError included, marks the
			// file failed.
			bool ok = result.AnalysisResult == SydaVan.LL.SimpleFileAnalysis.FileAnalysisResult.AnalysedOK;
			analysingStates[index].State = (byte)(ok ? inputFileStatus.AnalysedOk : inputFileStatus.AnalysedFailed);
			if (ok)
			{
				// Replaces any definition from an earlier analysis of this file, and then shows
				// its records on the Example tab.
				userOptions.Inputs[index].Definition = ToDefinition(userOptions.Inputs[index].FileDetails.Path, result);
				ShowExample(index);
			}
			else
				Log(result.ErrorMessage);
			ShowInputs();
			// Set after a failed analysis too, so it means only that an analysis has finished.
			analysisComplete = true;
		}

		#endregion

		#region Example data

		/// <summary>
		/// The file definition that the analysis found: format, separator, qualifier, header and
		/// record count, with the field lengths of a fixed-width file. A separator or qualifier
		/// that the analysis did not find ('\0') is left out, as XML cannot hold it.
		/// </summary>
		private static FileDefinitionInput ToDefinition(string path, SydaVan.LL.SimpleFileAnalysis.SomeStruct result)
		{
			var definition = new FileDefinitionInput
			{
				Name = System.IO.Path.GetFileName(path),
				filepath = path,
				format = result.Format.ToString(),
				quantity = result.Records.ToString(),
				seperator = result.CsvFieldSeperator == '\0' ? null : result.CsvFieldSeperator.ToString(),
				qualified = result.CsvQualified,
				qualifier = result.CsvQualifier == '\0' ? null : result.CsvQualifier.ToString(),
				header_rec = result.Fields != null
			};
			// Field lengths are kept only when the analysis found no field names. For example,
			// lengths [10, 30] give Field1 of length 10 and Field2 of length 30.
			if (result.Fields == null && result.MaxLengths != null)
			{
				definition.fields = new FileDefinitionFieldCollection();
				for (int i = 0; i < result.MaxLengths.Count; i++)
					definition.fields.Add(new FileDefinitionField { name = "Field" + (i + 1), len = result.MaxLengths[i] });
			}
			return definition;
		}

		/// <summary>
		/// Shows the records of an analysed input file on the Example tab.
		/// </summary>
		private void ShowExample(int index)
		{
			// The previous file's reader is closed before it is replaced.
			if (exampleNavigator.DataReader != null)
				exampleNavigator.DataReader.Close();
			// Cleared so that the next record reported by the navigator rebuilds the columns for
			// the new file.
			exampleDataLoaded = false;
			exampleNavigator.DataReader = new CysalinDataReader(userOptions.Inputs[index].Definition);
			// Remembers which input file the Example tab is showing.
			selectedExampleIndex = index;
		}

		private void ExampleNavigated(object sender, CYSALINNavigatedEventArgs e)
		{
			DataRecord row = e.Row;
			// Columns are rebuilt only for the first record after a new reader. Later records
			// reuse them.
			if (!exampleDataLoaded)
			{
				// A record without a header record gives no names, and so no columns.
				inputHeaders = row.HeaderRecord == null ? new string[0] : new List<string>(row.HeaderRecord.Values).ToArray();
				fieldsGrid.Rows.Clear();
				exampleGrid.Columns.Clear();
				// Each name becomes a row in the fields grid and a column in the example grid, in
				// the same order.
				foreach (string name in inputHeaders)
				{
					fieldsGrid.Rows.Add(name);
					exampleGrid.Columns.Add(name, name);
				}
				exampleDataLoaded = true;
			}
			// The example grid shows one record at a time: the record just navigated to.
			exampleGrid.Rows.Clear();
			// Values beyond the column count are dropped. With 5 values and 3 columns, the first 3
			// show; with 2 values and 3 columns, both show and the last cell stays empty.
			if (exampleGrid.Columns.Count > 0)
				exampleGrid.Rows.Add(new List<string>(row.Values).GetRange(0, Math.Min(row.Values.Count, exampleGrid.Columns.Count)).ToArray());
		}

		#endregion

		#region Sortation

		/// <summary>
		/// Shows the job's and the defaults' DSA settings in the bulk-sort tree, with the Mailmark
		/// options when mailmarkCheckBox is ticked; their supply chain IDs are kept in Mailmark.ini
		/// beside the program.
		/// </summary>
		private void ShowSortation()
		{
			// Called after the job, the settings or the defaults change, so that the tree works on
			// the current objects.
			bulkSortControl.AllowMailmark = mailmarkCheckBox.Checked;
			bulkSortControl.MailmarkIniPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mailmark.ini");
			bulkSortControl.DefaultOptions = defaultOptions;
			bulkSortControl.UserOptions = userOptions;
		}

		/// <summary>
		/// The tree writes the chosen carrier into the job; the status bar says so.
		/// </summary>
		private void CarrierChanged(Carrier newCarrier, SydaVan.LL.Swift.Options.Mailing.Mailtype mailtype, SydaVan.LL.Swift.Options.Mailing.PieceFormat format, SydaVan.LL.Swift.Options.Services.Service service)
		{
			// Only the carrier is written into the job. The mail type, format and service are not
			// used here.
			userOptions.MailProvider = newCarrier;
			statusLabelItem.Text = "Carrier: " + newCarrier;
		}

		#endregion

		#region Run

		/// <summary>
		/// Starts the sort of the job on sortWorker.
		/// </summary>
		private void RunSort()
		{
			// A second start while a sort runs is ignored.
			if (sortWorker.IsBusy)
				return;
			// Resets the run flags before the worker starts, so a finished earlier run does not
			// count for this one.
			isProcessing = true;
			isCancelled = false;
			sortComplete = false;
			reportsComplete = false;
			runButton.Enabled = false;
			cancelButton.Enabled = true;
			// Clears only the visible log. messages keeps earlier runs.
			logTextBox.Clear();
			// Pending (0) clears all the stage labels, as every stage compares above it.
			ShowStage(ProcessStage.Pending);
			sortWorker.RunWorkerAsync();
		}

		private void CancelSort()
		{
			// The flag is what the engine sees: SortWork copies it into each status event.
			// CancelAsync only marks the worker.
			isCancelled = true;
			sortWorker.CancelAsync();
		}

		/// <summary>
		/// Runs on the worker thread. Engine events are passed through ReportProgress, either as a
		/// status object or as a plain string, and SortProgress tells them apart by type.
		/// </summary>
		private void SortWork(object sender, DoWorkEventArgs e)
		{
			var sort = new SydaVan.Engine.Sort.Api.PostalSort();
			sort.StatusChanged += (s, status) =>
			{
				// Each status event carries the cancel flag back to the engine, so a cancel takes
				// effect at the next status event.
				status.Cancelled = isCancelled;
				sortWorker.ReportProgress(status.Progress, status);
			};
			// Audit and warning lines are reported with progress 0 and reach the log through
			// SortProgress.
			sort.AuditMessageReceived += (s, message) => sortWorker.ReportProgress(0, message.Str);
			sort.WarningMessageReceived += (s, warning) => sortWorker.ReportProgress(0, warning.Str);
			// The engine's answer becomes the worker's result. SortDone unboxes it as an int, so
			// it must arrive as a boxed int.
			e.Result = sort.cmdExecute(systemSettings, transferList, userOptions, false, licence, licenceInfo, null);
		}

		private void SortProgress(object sender, ProgressChangedEventArgs e)
		{
			// A user state that is not a status object is taken to be a message string and logged.
			var status = e.UserState as SydaVan.LL.SortMessages.CYSALINStatusChangedEventArgs;
			if (status == null)
			{
				Log((string)e.UserState);
				return;
			}
			// Phases 1 to 10 map straight onto ProcessStage: phase 4 shows Sorting. Phase 0 or 12
			// shows Unknown.
			ShowStage(status.Phase >= 1 && status.Phase <= (int)ProcessStage.Unknown ? (ProcessStage)status.Phase : ProcessStage.Unknown);
			statusLabelItem.Text = status.PhaseDescription;
		}

		private void SortDone(object sender, RunWorkerCompletedEventArgs e)
		{
			isProcessing = false;
			runButton.Enabled = true;
			cancelButton.Enabled = false;
			// An exception in SortWork arrives here. The run shows as failed and the sort flags
			// stay false.
			if (e.Error != null)
			{
				ShowStage(ProcessStage.Failed);
				Log(e.Error.Message);
				return;
			}
			// Unboxes to int first, then converts to the engine's result enum.
			var result = (SydaVan.LL.SortMessages.SwiftCmdResult)(int)e.Result;
			sortComplete = result == SydaVan.LL.SortMessages.SwiftCmdResult.OK;
			reportsComplete = sortComplete;
			// OK means Completed. Any other answer is Cancelled when the user asked to cancel, and
			// Failed otherwise.
			ShowStage(sortComplete ? ProcessStage.Completed : isCancelled ? ProcessStage.Cancelled : ProcessStage.Failed);
			Log("Result: " + result);
		}

		/// <summary>
		/// Called from the completed and progress handlers, which run on the UI thread, so it can
		/// write to the text box directly.
		/// </summary>
		private void Log(string message)
		{
			messages.Add(message);
			logTextBox.AppendText(message + Environment.NewLine);
		}

		/// <summary>
		/// Marks the stage that the run has reached on the progress labels. An end state after
		/// Completed (Failed, Cancelled) leaves them as they are and shows on completeLabel.
		/// </summary>
		private void ShowStage(ProcessStage stage)
		{
			// Stages up to Completed switch the labels on cumulatively. Sorting (4) enables
			// reading and sorting but not reporting.
			if (stage <= ProcessStage.Completed)
			{
				readingLabel.Enabled = stage >= ProcessStage.Reading;
				sortingLabel.Enabled = stage >= ProcessStage.Sorting;
				reportingLabel.Enabled = stage >= ProcessStage.Reporting;
			}
			// Failed, Cancelled, Skipped and Unknown all rank above Completed, so each enables
			// completeLabel and shows its own name there, such as "Failed".
			completeLabel.Enabled = stage >= ProcessStage.Completed;
			// Before Completed the label keeps its default text.
			completeLabel.Text = stage >= ProcessStage.Completed ? stage.ToString() : "Complete";
		}

		#endregion

		#region Licence, help and updates

		/// <summary>
		/// Checks the installed licence and shows its status and expiry.
		/// </summary>
		private void CheckLicence()
		{
			// The licence file is looked for beside the program, not in the working folder.
			licenceInfo = new LicenceInfo
			{
				EXENAME = ProgramName,
				LicenceDat = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Licence.dat")
			};
			// Built from licenceInfo at start. ShowLicence then reads its status.
			licence = new FixedLicence(licenceInfo, null);
			ShowLicence();
		}

		private void ShowLicence()
		{
			licenceStatusLabel.Text = licence.LicenceStatus.ToString();
			// The expiry is shown only for a valid licence with permissions. Otherwise the label
			// says there is none.
			expiryLabel.Text = licence.Valid && licence.Permissions != null
				? "Expires " + licence.Permissions.Expires.ToShortDateString()
				: "No expiry date";
		}

		private void ShowLicenceDetails()
		{
			using (var dialog = new LicenceDialog(licence, licenceInfo, null, systemSettings))
				showForm(dialog);
		}

		private void ActivateLicence()
		{
			using (var form = new frmActivate { LicenceInfo = licenceInfo })
			{
				showForm(form);
				// The current licence is kept when activation produced none. The labels are
				// refreshed in either case.
				if (form.LimeLmLicence != null)
					licence = form.LimeLmLicence;
			}
			ShowLicence();
		}

		private void ShowHelp()
		{
			// The field holds the form only while the dialog is open, and is cleared again after
			// disposal.
			using (howToProgressForm = new frmHowToProgress())
			{
				showForm(howToProgressForm);
				// The form's choice is copied into the shared settings after it closes, whatever
				// button closed it.
				systemSettings.SuppressHowToProgress = howToProgressForm.DoNotDisplayAgain;
			}
			howToProgressForm = null;
		}

		private void CheckForUpdate()
		{
			// Reports the updater's answer in a message box.
			showMessage(automaticUpdater.CheckForUpdate() ? "An update is available." : "No update is available.");
		}

		#endregion

        /// <summary>
        /// Kept as a byte in AnalysingObjectState.State and cast back by name in ShowInputs. Its
        /// values are member positions, NotAnalysed 0 to FullyDefined 4, so reordering changes what
        /// stored states mean.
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
		/// Order matters: ShowStage compares stages by value, and SortProgress casts engine phases
		/// 1 to 10 straight onto these members.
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
