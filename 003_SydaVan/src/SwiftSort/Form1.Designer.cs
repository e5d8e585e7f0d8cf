using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydaVan.Winforms.Designer.UserControls;

namespace SydaVan.SwiftSort
{
	public partial class Form1
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			mainToolStrip = new ToolStrip();
			newToolStripButton = new ToolStripButton("New");
			openToolStripButton = new ToolStripButton("Open");
			saveToolStripButton = new ToolStripButton("Save");
			runToolStripButton = new ToolStripButton("Run");
			toolStripSeparator1 = new ToolStripSeparator();
			optionsToolStripButton = new ToolStripButton("Options");
			usersToolStripButton = new ToolStripButton("Users");
			licenceToolStripButton = new ToolStripButton("Licence");
			updateToolStripButton = new ToolStripButton("Update");
			toolStripSeparator2 = new ToolStripSeparator();
			helpToolStripButton = new ToolStripButton("Help");
			aboutToolStripButton = new ToolStripButton("About");
			toolStripSeparator3 = new ToolStripSeparator();
			exitToolStripButton = new ToolStripButton("Exit");
			tabControl = new SuperTabControl();
			addressesTab = new SuperTabItem();
			addressesTabPanel = new SuperTabControlPanel();
			bagInfoTab = new SuperTabItem();
			bagInfoTabPanel = new SuperTabControlPanel();
			sortationTab = new SuperTabItem();
			sortationTabPanel = new SuperTabControlPanel();
			userDefinedTab = new SuperTabItem();
			userDefinedTabPanel = new SuperTabControlPanel();
			exampleTab = new SuperTabItem();
			exampleTabPanel = new SuperTabControlPanel();
			mainBar = new Bar();
			statusLabelItem = new LabelItem();
			versionLabelItem = new LabelItem();
			automaticUpdater = new wyDay.Controls.AutomaticUpdater();
			jobGroupPanel = new GroupPanel();
			jobNameLabel = new LabelX();
			jobNameTextBox = new TextBoxX();
			loadSettingsButton = new ButtonX();
			saveSettingsButton = new ButtonX();
			defaultsButton = new ButtonX();
			licenceGroupPanel = new GroupPanel();
			licenceLabel = new LabelX();
			licenceStatusLabel = new LabelX();
			expiryLabel = new LabelX();
			activateButton = new ButtonX();
			detailsButton = new ButtonX();
			filesGroupPanel = new GroupPanel();
			filesListView = new ListViewEx();
			fileNameColumn = new System.Windows.Forms.ColumnHeader();
			recordsColumn = new System.Windows.Forms.ColumnHeader();
			statusColumn = new System.Windows.Forms.ColumnHeader();
			sizeColumn = new System.Windows.Forms.ColumnHeader();
			pathColumn = new System.Windows.Forms.ColumnHeader();
			addFileButton = new ButtonX();
			removeFileButton = new ButtonX();
			moveUpButton = new ButtonX();
			moveDownButton = new ButtonX();
			analyseButton = new ButtonX();
			inputGroupPanel = new GroupPanel();
			inputGrid = new DataGridViewX();
			fileNameLabelColumn = new DataGridViewLabelXColumn();
			formatLabelColumn = new DataGridViewLabelXColumn();
			recordCountColumn = new DataGridViewIntegerInputColumn();
			fileStatusLabelColumn = new DataGridViewLabelXColumn();
			analyseButtonColumn = new DataGridViewButtonXColumn();
			openFileDialog = new OpenFileDialog();
			openSettingsDialog = new OpenFileDialog();
			saveFileDialog = new SaveFileDialog();
			analysisWorker = new System.ComponentModel.BackgroundWorker();
			sortWorker = new System.ComponentModel.BackgroundWorker();
			progressGroupPanel = new GroupPanel();
			runButton = new ButtonX();
			cancelButton = new ButtonX();
			readingLabel = new LabelX();
			sortingLabel = new LabelX();
			reportingLabel = new LabelX();
			completeLabel = new LabelX();
			logTextBox = new TextBoxX();
			bulkSortGroupPanel = new GroupPanel();
			mailmarkCheckBox = new CheckBoxX();
			exampleGroupBox = new GroupBox();
			fieldsGroupBox = new GroupBox();
			exampleNavigator = new CYSALINNavigator2();
			exampleGrid = new DataGridView();
			fieldsGrid = new DataGridView();
			fieldNameColumn = new DataGridViewTextBoxColumn();
			SuspendLayout();

			// Tool strip
			mainToolStrip.Items.AddRange(new ToolStripItem[] {
				newToolStripButton, openToolStripButton, saveToolStripButton, runToolStripButton, toolStripSeparator1,
				optionsToolStripButton, usersToolStripButton, licenceToolStripButton, updateToolStripButton, toolStripSeparator2,
				helpToolStripButton, aboutToolStripButton, toolStripSeparator3, exitToolStripButton });
			mainToolStrip.Dock = DockStyle.Top;
			newToolStripButton.Click += (s, e) => NewJob();
			openToolStripButton.Click += (s, e) => OpenJob();
			saveToolStripButton.Click += (s, e) => SaveJob();
			runToolStripButton.Click += (s, e) => RunSort();
			licenceToolStripButton.Click += (s, e) => ShowLicenceDetails();
			updateToolStripButton.Click += (s, e) => CheckForUpdate();
			helpToolStripButton.Click += (s, e) => ShowHelp();
			exitToolStripButton.Click += (s, e) => Close();

			// Tabs
			AddTab(addressesTab, addressesTabPanel, "Addresses");
			AddTab(bagInfoTab, bagInfoTabPanel, "Bag info");
			AddTab(sortationTab, sortationTabPanel, "Sortation");
			AddTab(userDefinedTab, userDefinedTabPanel, "User defined");
			AddTab(exampleTab, exampleTabPanel, "Example");
			tabControl.Dock = DockStyle.Fill;

			// Addresses tab: the job, the licence, the input files and their analysis
			Place(jobGroupPanel, "Job", jobNameLabel, "Job name", 8, 90, jobNameTextBox, null, 100, 250,
				loadSettingsButton, "Load settings", 370, 110, saveSettingsButton, "Save settings", 490, 110, defaultsButton, "Defaults", 610, 90);
			defaultsButton.Click += (s, e) => EditDefaults();
			loadSettingsButton.Click += (s, e) => LoadSettings();
			saveSettingsButton.Click += (s, e) => SaveSettings();
			Place(licenceGroupPanel, "Licence", licenceLabel, "Licence:", 8, 60, licenceStatusLabel, null, 70, 200,
				expiryLabel, null, 280, 180, activateButton, "Activate", 470, 90, detailsButton, "Details", 570, 90);
			activateButton.Click += (s, e) => ActivateLicence();
			detailsButton.Click += (s, e) => ShowLicenceDetails();

			filesGroupPanel.Text = "Input files";
			filesGroupPanel.Dock = DockStyle.Top;
			filesGroupPanel.Size = new Size(984, 180);
			fileNameColumn.Text = "File";
			fileNameColumn.Width = 200;
			recordsColumn.Text = "Records";
			statusColumn.Text = "Status";
			statusColumn.Width = 120;
			sizeColumn.Text = "Size";
			pathColumn.Text = "Path";
			pathColumn.Width = 400;
			filesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { fileNameColumn, recordsColumn, statusColumn, sizeColumn, pathColumn });
			filesListView.View = View.Details;
			filesListView.FullRowSelect = true;
			filesListView.HideSelection = false;
			filesListView.MultiSelect = false;
			filesListView.SetBounds(8, 8, 820, 164);
			filesListView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			int top = 8;
			foreach (var button in new[] { addFileButton, removeFileButton, moveUpButton, moveDownButton, analyseButton })
			{
				button.SetBounds(840, top, 110, 26);
				button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				filesGroupPanel.Controls.Add(button);
				top += 32;
			}
			addFileButton.Text = "Add";
			removeFileButton.Text = "Remove";
			moveUpButton.Text = "Move up";
			moveDownButton.Text = "Move down";
			analyseButton.Text = "Analyse";
			addFileButton.Click += (s, e) => AddFiles();
			removeFileButton.Click += (s, e) => RemoveFile();
			moveUpButton.Click += (s, e) => MoveFile(-1);
			moveDownButton.Click += (s, e) => MoveFile(1);
			analyseButton.Click += (s, e) => AnalyseFile(SelectedInput < 0 ? 0 : SelectedInput);
			filesGroupPanel.Controls.Add(filesListView);

			inputGroupPanel.Dock = DockStyle.Fill;
			fileNameLabelColumn.HeaderText = "File";
			formatLabelColumn.HeaderText = "Format";
			recordCountColumn.HeaderText = "Records";
			fileStatusLabelColumn.HeaderText = "Status";
			analyseButtonColumn.HeaderText = "Analyse";
			inputGrid.Columns.AddRange(new DataGridViewColumn[] { fileNameLabelColumn, formatLabelColumn, recordCountColumn, fileStatusLabelColumn, analyseButtonColumn });
			inputGrid.AllowUserToAddRows = false;
			inputGrid.ReadOnly = true;
			inputGrid.Dock = DockStyle.Fill;
			inputGrid.CellContentClick += (s, e) =>
			{
				if (e.RowIndex >= 0 && e.ColumnIndex == analyseButtonColumn.Index)
					AnalyseFile(e.RowIndex);
			};
			inputGroupPanel.Controls.Add(inputGrid);
			addressesTabPanel.Controls.Add(inputGroupPanel);
			addressesTabPanel.Controls.Add(filesGroupPanel);
			addressesTabPanel.Controls.Add(licenceGroupPanel);
			addressesTabPanel.Controls.Add(jobGroupPanel);

			openFileDialog.Title = "Open";
			openSettingsDialog.Title = "Load settings";
			analysisWorker.DoWork += AnalysisWork;
			analysisWorker.RunWorkerCompleted += AnalysisDone;

			// Sortation tab: the bulk-sort tree
			bulkSortGroupPanel.Dock = DockStyle.Fill;
			bulkSortControl.Dock = DockStyle.Fill;
			bulkSortControl.CarrierChanged += CarrierChanged;
			bulkSortGroupPanel.Controls.Add(bulkSortControl);
			mailmarkCheckBox.Text = "Mailmark";
			mailmarkCheckBox.Dock = DockStyle.Top;
			mailmarkCheckBox.CheckedChanged += (s, e) => ShowSortation();
			bulkSortGroupPanel.Controls.Add(mailmarkCheckBox);
			sortationTabPanel.Controls.Add(bulkSortGroupPanel);

			// Example tab: the records of the analysed file and its field names
			fieldNameColumn.HeaderText = "Field";
			fieldsGrid.Columns.Add(fieldNameColumn);
			fieldsGrid.AllowUserToAddRows = false;
			fieldsGrid.Dock = DockStyle.Fill;
			fieldsGroupBox.Text = "Fields";
			fieldsGroupBox.Dock = DockStyle.Right;
			fieldsGroupBox.Width = 250;
			fieldsGroupBox.Controls.Add(fieldsGrid);
			exampleGrid.AllowUserToAddRows = false;
			exampleGrid.ReadOnly = true;
			exampleGrid.Dock = DockStyle.Fill;
			exampleNavigator.Dock = DockStyle.Top;
			exampleNavigator.Navigated += ExampleNavigated;
			exampleGroupBox.Text = "Example records";
			exampleGroupBox.Dock = DockStyle.Fill;
			exampleGroupBox.Controls.Add(exampleGrid);
			exampleGroupBox.Controls.Add(exampleNavigator);
			exampleTabPanel.Controls.Add(exampleGroupBox);
			exampleTabPanel.Controls.Add(fieldsGroupBox);

			// Run: the stages, the log and the result
			progressGroupPanel.Text = "Run";
			progressGroupPanel.Dock = DockStyle.Bottom;
			progressGroupPanel.Size = new Size(1000, 150);
			runButton.Text = "Run";
			runButton.SetBounds(8, 8, 90, 26);
			runButton.Click += (s, e) => RunSort();
			cancelButton.Text = "Cancel";
			cancelButton.SetBounds(8, 40, 90, 26);
			cancelButton.Enabled = false;
			cancelButton.Click += (s, e) => CancelSort();
			int left = 110;
			foreach (var stage in new[] { readingLabel, sortingLabel, reportingLabel, completeLabel })
			{
				stage.SetBounds(left, 10, 100, 22);
				stage.Enabled = false;
				progressGroupPanel.Controls.Add(stage);
				left += 110;
			}
			readingLabel.Text = "Reading";
			sortingLabel.Text = "Sorting";
			reportingLabel.Text = "Reporting";
			completeLabel.Text = "Complete";
			logTextBox.Multiline = true;
			logTextBox.ReadOnly = true;
			logTextBox.ScrollBars = ScrollBars.Vertical;
			logTextBox.SetBounds(110, 40, 880, 100);
			logTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			progressGroupPanel.Controls.AddRange(new Control[] { runButton, cancelButton, logTextBox });
			sortWorker.WorkerReportsProgress = true;
			sortWorker.WorkerSupportsCancellation = true;
			sortWorker.DoWork += SortWork;
			sortWorker.ProgressChanged += SortProgress;
			sortWorker.RunWorkerCompleted += SortDone;

			// Status bar
			statusLabelItem.Text = "Ready";
			versionLabelItem.Text = Application.ProductVersion;
			versionLabelItem.Alignment = ToolStripItemAlignment.Right;
			mainBar.Items.AddRange(new ToolStripItem[] { statusLabelItem, versionLabelItem });
			mainBar.Dock = DockStyle.Bottom;

			ClientSize = new Size(1000, 760);
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(tabControl);
			Controls.Add(progressGroupPanel);
			Controls.Add(mainToolStrip);
			Controls.Add(mainBar);
			Name = "Form1";
			ResumeLayout(false);
			PerformLayout();
		}

		private void AddTab(SuperTabItem tab, SuperTabControlPanel panel, string text)
		{
			tab.Text = text;
			panel.Dock = DockStyle.Fill;
			tab.Controls.Add(panel);
			tabControl.TabPages.Add(tab);
		}

		/// <summary>
		/// Lays out a row of controls in a panel docked at the top: each control with its text
		/// (null keeps it empty), left position and width.
		/// </summary>
		private static void Place(GroupPanel panel, string title, params object[] row)
		{
			panel.Text = title;
			panel.Dock = DockStyle.Top;
			panel.Height = 42;
			for (int i = 0; i < row.Length; i += 4)
			{
				var control = (Control)row[i];
				if (row[i + 1] != null)
					control.Text = (string)row[i + 1];
				control.SetBounds((int)row[i + 2], 8, (int)row[i + 3], 26);
				panel.Controls.Add(control);
			}
		}
	}
}
