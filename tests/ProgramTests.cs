using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.SwiftSort;
using SydaVan.Winforms.Designer.SortUserControls;
using Xunit;

namespace SydaVan.Tests
{
  /// <summary>
  /// Drives the main form as a user would: through its controls, with the file dialogs, dialog
  /// forms and messages answered by the test.
  /// </summary>
  [Collection("Settings.ini")]
  public class ProgramTests : IDisposable
  {
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets a fresh form and folder.
    /// </summary>
    private readonly Form1 form = new Form1();
    private readonly List<string> said = new List<string>();
    /// <summary>
    /// The folder is unique per test and deleted recursively in Dispose.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "ProgramTests" + Guid.NewGuid().ToString("N"));
    private readonly TestThreadContext context = new TestThreadContext();

    /// <summary>
    /// Runs what the form's background workers post back on the test's own thread (the program
    /// gets the same from Application.Run's context on its UI thread).
    /// </summary>
    private sealed class TestThreadContext : System.Threading.SynchronizationContext
    {
      private readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
      public override void Post(System.Threading.SendOrPostCallback d, object state) => posted.Enqueue(() => d(state));
      /// <summary>
      /// Send runs at once on the caller; only Post waits for Run.
      /// </summary>
      public override void Send(System.Threading.SendOrPostCallback d, object state) => d(state);
      public void Run()
      {
        while (posted.TryDequeue(out Action action))
          action();
      }
    }

    public ProgramTests()
    {
      Directory.CreateDirectory(folder);
      // Messages are collected instead of shown, so no modal box blocks the test.
      form.showMessage = said.Add;
      form.Show();
    }

    public void Dispose()
    {
      form.Dispose();
      Directory.Delete(folder, true);
    }

    /// <summary>
    /// A renamed field makes GetField return null, and the test fails with a
    /// NullReferenceException.
    /// </summary>
    private T Field<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private void Click(string button)
    {
      // The context is set before the click so workers started by it post their completions to it.
      // It stays installed for the rest of the test.
      System.Threading.SynchronizationContext.SetSynchronizationContext(context);
      object control = typeof(Form1).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
      if (control is ToolStripItem item) item.PerformClick();
      else ((Button)control).PerformClick();
    }

    /// <summary>Answers the next file dialogs with these names, in turn.</summary>
    private void Choose(params string[] files)
    {
      // Each dialog takes the next name. One dialog more than names throws from Dequeue.
      var queue = new Queue<string>(files);
      form.showDialog = d =>
      {
        ((FileDialog)d).FileName = queue.Dequeue();
        return DialogResult.OK;
      };
    }

    private AdvTree Tree => (AdvTree)Field<Control>("bulkSortControl").Controls["advTree1"];

    private string[] Rows(string heading) => Tree.Nodes.First(n => n.Text == heading).Nodes.Select(n => n.Text).ToArray();

    /// <summary>Clicks a heading of the Sortation tab's tree; answer handles the dialog it opens.</summary>
    private void ClickHeading<T>(string heading, Action<T> answer) where T : Form
    {
      // The handler is registered first because the dialog opens modally inside the node click.
      WinformsTests.WhenShown(answer);
      Tree.PerformNodeClick(Tree.Nodes.First(n => n.Text == heading));
    }

    private void Analyse(int index)
    {
      var worker = Field<System.ComponentModel.BackgroundWorker>("analysisWorker");
      Field<ListView>("filesListView").Items[index].Selected = true;
      Click("analyseButton");
      // An idle worker alone is not enough: the grid cell must also have left AnalysisInProgress.
      WaitFor(() => !worker.IsBusy && (string)Field<DataGridView>("inputGrid").Rows[index].Cells[3].Value != "AnalysisInProgress");
    }

    private void WaitFor(Func<bool> done)
    {
      // After 30 seconds this gives up silently; the callers' assertions report the failure.
      // DoEvents pumps the form's own messages.
      DateTime end = DateTime.Now.AddSeconds(30);
      while (!done() && DateTime.Now < end)
      {
        context.Run();
        Application.DoEvents();
      }
    }

    [Fact]
    public void StartsWithTheProgramTitleAndTheRefusedLicenceAndCloses()
    {
      Assert.Equal("SwiftSort", form.Text);
      Assert.Equal("NotActivated", Field<Control>("licenceStatusLabel").Text);
      Click("exitToolStripButton");
      Assert.False(form.Visible);
    }

    [Fact]
    public void SecondCopyIsRefusedWhenTheSingletonSwitchIsOn()
    {
      // Settings.ini beside the program ships with Singleton=1.
      Assert.True(Form1.OnlyInstance());
      // The first call claimed the single instance, so the second is refused.
      Assert.False(Form1.OnlyInstance());
    }

    [Fact]
    public void JobAndSettingsFilesSaveAndOpen()
    {
      Click("saveToolStripButton");
      // Saving with no job name only reports it and opens no dialog.
      Assert.Equal(new[] { "Enter a job name before saving the job." }, said);

      // An analysed CSV and an analysed fixed-width file (no separator, no qualifier).
      string csv = Path.Combine(folder, "in.csv");
      string fixedWidth = Path.Combine(folder, "in.txt");
      File.WriteAllText(csv, "Name,Town,Note\r\nAnn,Leeds,\"a, b\"\r\nBob,York,c\r\n");
      File.WriteAllText(fixedWidth, "ANN       LEEDS     LS1 1AA\r\nBOB       YORK      YO1 1AA\r\nCY        HULL      HU1 1AA\r\n");
      Choose(csv);
      Click("addFileButton");
      Choose(fixedWidth);
      Click("addFileButton");
      Analyse(0);
      Analyse(1);
      Field<Control>("jobNameTextBox").Text = "Mailing";
      string job = Path.Combine(folder, "Mailing.xml");
      Choose(job);
      Click("saveToolStripButton");
      Assert.True(File.Exists(job));

      // An opened job's files start NotAnalysed; a new job starts with no analysis states.
      var grid = Field<DataGridView>("inputGrid");
      Field<Control>("jobNameTextBox").Text = "";
      Choose(job);
      Click("openToolStripButton");
      Assert.Equal("Mailing", Field<Control>("jobNameTextBox").Text);
      // Counts exclude the CSV header (2) and count fixed lines (3). Saved analysis states are not
      // reloaded.
      Assert.Equal(new object[] { "in.csv", "Xsv", "2", "NotAnalysed", "in.txt", "Fxd", "3", "NotAnalysed" },
        grid.Rows.Cast<DataGridViewRow>().SelectMany(r => new[] { r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value }));
      Analyse(0);
      Click("newToolStripButton");
      // A new job starts with an empty input list.
      Assert.Empty(Field<UserOptions>("userOptions").Inputs);
      Choose(csv);
      Click("addFileButton");
      Assert.Equal("NotAnalysed", grid.Rows[0].Cells[3].Value);

      string settings = Path.Combine(folder, "SystemSettings.xml");
      Field<SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings>("systemSettings").JobCategory = "Weekly";
      Choose(settings);
      Click("saveSettingsButton");
      Field<SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings>("systemSettings").JobCategory = "";
      Choose(settings);
      Click("loadSettingsButton");
      Assert.Equal("Weekly", Field<SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings>("systemSettings").JobCategory);
      // After loading, the form's settings are the shared static ones.
      Assert.Same(Field<SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings>("systemSettings"), UserOptions.SystemSettings);
    }

    [Fact]
    public void DefaultsEditorKeepsEditsOnOkAndDropsThemOnCancel()
    {
      DefaultOptions before = DefaultOptions.Instance;
      // Cancel runs first and keeps the same Instance; OK then replaces it.
      foreach (bool ok in new[] { false, true })
      {
        form.showForm = f =>
        {
          f.Show();
          Assert.Equal("Defaults", f.Text);
          var grid = (PropertyGrid)f.Controls[0].Controls[0];
          ((DefaultOptions)grid.SelectedObject).Inputs = new List<SydaVan.LL.Swift.Options.Inputs.InputDataFile>();
          // The button at index 0 is OK and the one at index 1 is Cancel.
          var button = (Button)f.Controls[1].Controls[ok ? 0 : 1];
          button.PerformClick();
          return button.DialogResult;
        };
        Click("defaultsButton");
        Assert.Equal(ok, DefaultOptions.Instance != before);
      }
      Assert.NotNull(DefaultOptions.Instance.Inputs);
      // Instance is static, so it is restored for other tests.
      DefaultOptions.Instance = before;
    }

    [Fact]
    public void InputFilesAreAddedMovedAnalysedShownAndRemoved()
    {
      string first = Path.Combine(folder, "first.csv");
      string second = Path.Combine(folder, "second.csv");
      File.WriteAllText(first, "Name,Town\r\nAnn,Leeds\r\nBob,York\r\n");
      File.WriteAllText(second, "X\r\n1\r\n");
      Choose(first);
      Click("addFileButton");
      Choose(second);
      Click("addFileButton");
      var list = Field<ListView>("filesListView");
      list.Items[1].Selected = true;
      Click("moveUpButton");
      // This is the live list, so later moves and the removal show in it.
      List<SydaVan.LL.Swift.Options.Inputs.InputDataFile> inputs = Field<UserOptions>("userOptions").Inputs;
      Assert.Equal("second.csv", inputs[0].FileDetails.FileName);
      Click("moveDownButton");
      Assert.Equal("first.csv", inputs[0].FileDetails.FileName);

      list.Items[0].Selected = true;
      Click("analyseButton");
      var worker = Field<System.ComponentModel.BackgroundWorker>("analysisWorker");
      // The worker can be idle before the example grid is filled, so both are awaited.
      WaitFor(() => !worker.IsBusy && Field<DataGridView>("exampleGrid").Rows.Count > 0);
      DataGridViewRow row = Field<DataGridView>("inputGrid").Rows[0];
      Assert.Equal("2", row.Cells[2].Value);
      Assert.Equal("AnalysedOk", row.Cells[3].Value);
      Assert.Equal("Ann", Field<DataGridView>("exampleGrid").Rows[0].Cells[0].Value);
      // Row 1 is the second field.
      Assert.Equal("Town", Field<DataGridView>("fieldsGrid").Rows[1].Cells[0].Value);

      list.Items[0].Selected = true;
      Click("removeFileButton");
      Assert.Single(inputs);
    }

    [Fact]
    public void MissingInputFileFailsItsAnalysis()
    {
      string gone = Path.Combine(folder, "gone.csv");
      Choose(gone);
      Click("addFileButton");
      Analyse(0);
      // A missing file fails only its own analysis and puts its path in the log.
      Assert.Equal("AnalysedFailed", Field<DataGridView>("inputGrid").Rows[0].Cells[3].Value);
      Assert.Contains(gone, Field<Control>("logTextBox").Text);
    }

    [Fact]
    public void SortationTreeShowsTheJob()
    {
      var tree = Field<SydaVan.Winforms.Designer.SortUserControls.DSAUserControls.ucBulkSort>("bulkSortControl");
      Assert.Same(Field<UserOptions>("userOptions"), tree.UserOptions);
      Click("newToolStripButton");
      // A new job replaces the options object, and the tree must follow it.
      Assert.Same(Field<UserOptions>("userOptions"), tree.UserOptions);
      Assert.DoesNotContain(Tree.Nodes, n => n.Text == "Mailmark");
      Field<CheckBox>("mailmarkCheckBox").Checked = true;
      // The Mailmark heading exists only while the box is ticked.
      Assert.Contains(Tree.Nodes, n => n.Text == "Mailmark");
    }

    [Fact]
    public void RunEndsAtTheLicenceCheck()
    {
      Click("runButton");
      var worker = Field<System.ComponentModel.BackgroundWorker>("sortWorker");
      // The run button is enabled again only when the run has ended.
      WaitFor(() => !worker.IsBusy && Field<Control>("runButton").Enabled);
      string log = Field<Control>("logTextBox").Text;
      Assert.Contains("Result: Licence", log);
      Assert.Equal("Failed", Field<Control>("completeLabel").Text);
      // No stage label lit means the run stopped before reading.
      Assert.False(Field<Control>("readingLabel").Enabled || Field<Control>("sortingLabel").Enabled || Field<Control>("reportingLabel").Enabled);
    }

    [Fact]
    public void NewJobsRoyalMailHeadingsOpenTheirForms_OkWritesBack()
    {
      Click("newToolStripButton");
      // A new job has Royal Mail settings, so this placeholder row is absent.
      Assert.DoesNotContain(Tree.Nodes, n => n.Text == "No DSA settings for Royal Mail");
      ClickHeading<fmRoyalMail>("Royal Mail", f => { f.CellRef = "C1"; f.AcceptButton.PerformClick(); });
      ClickHeading<fmMailingBits>("Mailing", f => { f.JicReference = "J1"; f.AcceptButton.PerformClick(); });
      ClickHeading<fmWeights>("Weights", f => { f.Weight = 95; f.AcceptButton.PerformClick(); });
      ClickHeading<fmMailingHouse>("Mailing house", f => { f.MailingReference = "MH-1"; f.AcceptButton.PerformClick(); });
      RoyalMailParameters rm = Field<UserOptions>("userOptions").RoyalMail;
      Assert.Equal("C1", rm.CellReference);
      Assert.Equal("J1", rm.RoyalMail.JicRef);
      Assert.Equal(95, rm.RoyalMail.Weight.WeightForFixed);
      Assert.Equal("MH-1", rm.RoyalMail.MailingReference);
      Assert.Contains("Cell reference: C1", Rows("Royal Mail"));
    }

    [Fact]
    public void UkMailZonalBoxIsWrittenToTheJobAndShownAgain()
    {
      Func<Form, CheckBox> zonal = f => (CheckBox)f.Controls.Find("chkUseZonals", true)[0];
      ClickHeading<fmUKMail>("UK Mail", f => { zonal(f).Checked = true; f.AcceptButton.PerformClick(); });
      Assert.True(((UKMail)Field<UserOptions>("userOptions").Dsa).Zonal);
      Assert.Contains("Zonal: True", Rows("UK Mail"));
      // Cancel must leave the ticked box as saved.
      ClickHeading<fmUKMail>("UK Mail", f => { zonal(f).Checked = false; f.CancelButton.PerformClick(); });
      bool shown = false;
      ClickHeading<fmUKMail>("UK Mail", f => { shown = zonal(f).Checked; f.CancelButton.PerformClick(); });
      Assert.True(shown);
    }

    [Fact]
    public void SupplyChainIdPickedInTheMailmarkDialogReachesTheJob()
    {
      // The dialog reads its IDs from this file beside the program. It is deleted in finally so
      // other tests never see it.
      string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mailmark.ini");
      File.WriteAllText(ini, "[Mailmark Royal Mail Supply Chain IDs]\n1234567=Acme / PayCo / AgentX\n7654321=Beta / PayB / AgB\n");
      try
      {
        Field<CheckBox>("mailmarkCheckBox").Checked = true;
        // Picks the ID from the list in the Mailmark dialog, then presses OK or Cancel.
        Action<string, bool> pick = (id, ok) => ClickHeading<fmMailmarkOptions>("Mailmark", f =>
        {
          WinformsTests.WhenShown<SydaVan.Winforms.Designer.SortUserControls.DSAForms.fmScid>(list =>
          {
            var ids = (DataGridView)list.Controls.Find("dgSCIDlist", true)[0];
            // Column 1 holds the ID.
            ids.CurrentCell = ids.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == id).Cells[1];
            list.AcceptButton.PerformClick();
          });
          ((Button)f.Controls.Find("btnZonalSCID", true)[0]).PerformClick();
          (ok ? f.AcceptButton : f.CancelButton).PerformClick();
        });
        pick("7654321", true);
        Assert.Equal("7654321", Field<UserOptions>("userOptions").RoyalMail.Mailmark.SupplyChainID);
        Assert.Contains("Supply chain ID: 7654321", Rows("Mailmark"));
        // Cancel leaves the earlier ID in place.
        pick("1234567", false);
        string shown = null;
        ClickHeading<fmMailmarkOptions>("Mailmark", f => { shown = f.Controls.Find("txtNationalUCID", true)[0].Text; f.CancelButton.PerformClick(); });
        Assert.Equal("7654321", shown);
      }
      finally
      {
        File.Delete(ini);
      }
    }

    [Fact]
    public void LicenceHelpAndUpdateDialogsOpen()
    {
      var shown = new List<Form>();
      // Returning Cancel opens nothing modally. Forms are recorded in click order.
      form.showForm = f => { shown.Add(f); return DialogResult.Cancel; };
      Click("detailsButton");
      Click("licenceToolStripButton");
      Click("activateButton");
      Click("helpToolStripButton");
      Assert.IsType<LicenceDialog>(shown[0]);
      Assert.IsType<LicenceDialog>(shown[1]);
      Assert.IsType<Cysalin.LimeLicence.Forms.frmActivate>(shown[2]);
      Assert.IsType<frmHowToProgress>(shown[3]);
      Assert.Equal("NotActivated", Field<Control>("licenceStatusLabel").Text);
      Click("updateToolStripButton");
      // This must be the only message shown by any of these clicks.
      Assert.Equal(new[] { "No update is available." }, said);
    }
  }
}
