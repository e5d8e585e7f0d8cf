using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SydaVan.LL.Swift.Options;
using SydaVan.SwiftSort;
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
    private readonly Form1 form = new Form1();
    private readonly List<string> said = new List<string>();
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
      form.showMessage = said.Add;
      form.Show();
    }

    public void Dispose()
    {
      form.Dispose();
      Directory.Delete(folder, true);
    }

    private T Field<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    private void Click(string button)
    {
      System.Threading.SynchronizationContext.SetSynchronizationContext(context);
      object control = typeof(Form1).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
      if (control is ToolStripItem item) item.PerformClick();
      else ((Button)control).PerformClick();
    }

    /// <summary>Answers the next file dialogs with these names, in turn.</summary>
    private void Choose(params string[] files)
    {
      var queue = new Queue<string>(files);
      form.showDialog = d =>
      {
        ((FileDialog)d).FileName = queue.Dequeue();
        return DialogResult.OK;
      };
    }

    private void WaitFor(Func<bool> done)
    {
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
      Assert.False(Form1.OnlyInstance());
    }

    [Fact]
    public void JobAndSettingsFilesSaveAndOpen()
    {
      Click("saveToolStripButton");
      Assert.Equal(new[] { "Enter a job name before saving the job." }, said);

      string input = Path.Combine(folder, "in.csv");
      File.WriteAllText(input, "Name,Town\r\nA,Leeds\r\n");
      Choose(input);
      Click("addFileButton");
      Field<Control>("jobNameTextBox").Text = "Mailing";
      string job = Path.Combine(folder, "Mailing.xml");
      Choose(job);
      Click("saveToolStripButton");
      Assert.True(File.Exists(job));

      Click("newToolStripButton");
      Assert.Empty(Field<UserOptions>("userOptions").Inputs);
      Choose(job);
      Click("openToolStripButton");
      Assert.Equal("Mailing", Field<Control>("jobNameTextBox").Text);
      Assert.Equal("in.csv", Field<UserOptions>("userOptions").Inputs[0].FileDetails.FileName);

      string settings = Path.Combine(folder, "SystemSettings.xml");
      Field<SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings>("systemSettings").JobCategory = "Weekly";
      Choose(settings);
      Click("saveSettingsButton");
      Field<SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings>("systemSettings").JobCategory = "";
      Choose(settings);
      Click("loadSettingsButton");
      Assert.Equal("Weekly", Field<SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings>("systemSettings").JobCategory);
      Assert.Same(Field<SydaVan.LL.Swift.Options.GeneralSettings.SystemSettings>("systemSettings"), UserOptions.SystemSettings);
    }

    [Fact]
    public void DefaultsEditorKeepsEditsOnOkAndDropsThemOnCancel()
    {
      DefaultOptions before = DefaultOptions.Instance;
      foreach (bool ok in new[] { false, true })
      {
        form.showForm = f =>
        {
          f.Show();
          Assert.Equal("Defaults", f.Text);
          var grid = (PropertyGrid)f.Controls[0].Controls[0];
          ((DefaultOptions)grid.SelectedObject).Inputs = new List<SydaVan.LL.Swift.Options.Inputs.InputDataFile>();
          var button = (Button)f.Controls[1].Controls[ok ? 0 : 1];
          button.PerformClick();
          return button.DialogResult;
        };
        Click("defaultsButton");
        Assert.Equal(ok, DefaultOptions.Instance != before);
      }
      Assert.NotNull(DefaultOptions.Instance.Inputs);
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
      List<SydaVan.LL.Swift.Options.Inputs.InputDataFile> inputs = Field<UserOptions>("userOptions").Inputs;
      Assert.Equal("second.csv", inputs[0].FileDetails.FileName);
      Click("moveDownButton");
      Assert.Equal("first.csv", inputs[0].FileDetails.FileName);

      list.Items[0].Selected = true;
      Click("analyseButton");
      var worker = Field<System.ComponentModel.BackgroundWorker>("analysisWorker");
      WaitFor(() => !worker.IsBusy && Field<DataGridView>("exampleGrid").Rows.Count > 0);
      DataGridViewRow row = Field<DataGridView>("inputGrid").Rows[0];
      Assert.Equal("2", row.Cells[2].Value);
      Assert.Equal("AnalysedOk", row.Cells[3].Value);
      Assert.Equal("Ann", Field<DataGridView>("exampleGrid").Rows[0].Cells[0].Value);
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
      Click("analyseButton");
      var worker = Field<System.ComponentModel.BackgroundWorker>("analysisWorker");
      WaitFor(() => !worker.IsBusy && (string)Field<DataGridView>("inputGrid").Rows[0].Cells[3].Value != "AnalysisInProgress");
      Assert.Equal("AnalysedFailed", Field<DataGridView>("inputGrid").Rows[0].Cells[3].Value);
      Assert.Contains(gone, Field<Control>("logTextBox").Text);
    }

    [Fact]
    public void SortationTreeShowsTheJob()
    {
      var tree = Field<SydaVan.Winforms.Designer.SortUserControls.DSAUserControls.ucBulkSort>("bulkSortControl");
      Assert.Same(Field<UserOptions>("userOptions"), tree.UserOptions);
      Click("newToolStripButton");
      Assert.Same(Field<UserOptions>("userOptions"), tree.UserOptions);
      var headings = (DevComponents.AdvTree.AdvTree)tree.Controls["advTree1"];
      Assert.DoesNotContain(headings.Nodes, n => n.Text == "Mailmark");
      Field<CheckBox>("mailmarkCheckBox").Checked = true;
      Assert.Contains(headings.Nodes, n => n.Text == "Mailmark");
    }

    [Fact]
    public void RunEndsAtTheLicenceCheck()
    {
      Click("runButton");
      var worker = Field<System.ComponentModel.BackgroundWorker>("sortWorker");
      WaitFor(() => !worker.IsBusy && Field<Control>("runButton").Enabled);
      string log = Field<Control>("logTextBox").Text;
      Assert.Contains("Result: Licence", log);
      Assert.Equal("Failed", Field<Control>("completeLabel").Text);
    }

    [Fact]
    public void LicenceHelpAndUpdateDialogsOpen()
    {
      var shown = new List<Form>();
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
      Assert.Equal(new[] { "No update is available." }, said);
    }
  }
}
