/*
 * Drives the program's dialogs and user controls as their callers do, by setting child controls
 * found by name and clicking buttons, then checks what they hand back, raise as events, or write
 * to options and INI files. Dialogs that the code under test opens modally are answered through
 * WhenShown, which polls Application.OpenForms on a Windows Forms timer; its ticks run from the
 * message loop, so they keep arriving inside ShowDialog while the test's own call waits. AnswerBox
 * uses WhenShown to reply to message boxes. Each wait is armed before the click that opens its
 * dialog, since that click returns only after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.Inifiles;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.TSBdataReader;
using SydaVan.UniversalSortEngine;
using SydaVan.Winforms.Designer.SortUserControls;
using SydaVan.Winforms.Designer.SortUserControls.DSAForms;
using SydaVan.Winforms.Designer.SortUserControls.DSAUserControls;
using SydaVan.Winforms.Designer.UserControls;
using Xunit;

namespace SydaVan.Tests
{
  /// <summary>
  /// Parallel runs are off because Application.OpenForms is shared across the process, so a wait in
  /// one test could take a dialog opened by another.
  /// </summary>
  [CollectionDefinition("WinForms", DisableParallelization = true)]
  public class WinFormsCollection { }

  /// <summary>The dialogs and controls, shown under Xvfb and driven as their callers drive them.</summary>
  [Collection("WinForms")]
  public class WinformsTests
  {
    /// <summary>
    /// Searches every descendant by name and takes the first match; with no match the indexing
    /// throws, so a renamed control fails the test here.
    /// </summary>
    private static T Find<T>(Control parent, string name) where T : Control
    {
      return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Runs act on the dialog of type T (and, when given, passing which) once the code under test
    /// has opened it; disposing the timer returned stops the wait.
    /// </summary>
    internal static Timer WhenShown<T>(Action<T> act, Func<T, bool> which = null) where T : Form
    {
      // Every 50 ms the timer checks for a matching form until one appears.
      Timer timer = new Timer { Interval = 50 };
      timer.Tick += (s, e) =>
      {
        // Only visible forms count, and which can narrow the choice further, as AnswerBox does.
        T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
        if (form == null) return;
        // The timer is stopped and disposed before act runs, because act often clicks a button
        // that opens another modal loop, which would otherwise keep firing this tick and run act
        // again.
        timer.Stop();
        timer.Dispose();
        act(form);
      };
      timer.Start();
      // Disposing the returned timer cancels a wait that never fired, so it cannot answer a later,
      // unrelated dialog.
      return timer;
    }

    /// <summary>
    /// Gives answer to the next message box that the code under test opens, and hands its
    /// caption to seen.
    /// </summary>
    internal static Timer AnswerBox(DialogResult answer, Action<string> seen = null)
    {
      // A message box is taken to be a modal form whose type comes from the same assembly as Form,
      // which excludes the program's own dialog classes.
      return WhenShown<Form>(box =>
      {
        seen?.Invoke(box.Text);
        // Setting DialogResult on a modal form closes it with that answer.
        box.DialogResult = answer;
      }, f => f.Modal && f.GetType().Assembly == typeof(Form).Assembly);
    }

    private static string TempFile(string text)
    {
      // GetTempFileName creates an empty file, which the text then overwrites; callers delete it
      // in their finally blocks.
      string path = Path.GetTempFileName();
      File.WriteAllText(path, text);
      return path;
    }

    [Fact]
    public void CarrierDialogHandsBackTheEditedValuesOnOk()
    {
      using (var form = new fmUKMail())
      {
        // The values are set before Show so the dialog starts from them, as its caller would set
        // them.
        form.Account = "ACC1";
        form.RejectTariff = UKMailRejectTariff.Penniless;
        form.CollectionDate = "20240105";
        form.Show();
        // Ticking the second tariff adds the Tariff2 flag to the Penniless flag already set, as
        // the assert below shows.
        Find<CheckBoxX>(form, "chkTariff2").Checked = true;
        Find<ComboBoxEx>(form, "cbxAccount").Text = "ACC2";
        form.AcceptButton.PerformClick();
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Equal("ACC2", form.Account);
        Assert.Equal(UKMailRejectTariff.Penniless | UKMailRejectTariff.Tariff2, form.RejectTariff);
        // The collection date was left alone on the form, so it comes back unchanged.
        Assert.Equal("20240105", form.CollectionDate);
      }
    }

    [Fact]
    public void OptionPanelsParseTheAccountAndKeepTheirLimits()
    {
      using (var royalMail = new fmRoyalMail())
      {
        // The first character is split off: the rest becomes the account number, and the carrier
        // combo moves to index 3.
        royalMail.AccountNumber = "31234567";
        Assert.Equal("1234567", royalMail.AccountNumber);
        Assert.Equal(3, Find<ComboBoxEx>(royalMail, "cbxCarrier").SelectedIndex);
        // A three-character value is refused and reads back as empty.
        royalMail.AccountNumber = "123";
        Assert.Equal("", royalMail.AccountNumber);
        // A posting date in the past is raised to today, the earliest date MMGrid allows, while a
        // future date is kept.
        royalMail.PostingDate = DateTime.Today.AddDays(-10);
        Assert.Equal(DateTime.Today, royalMail.PostingDate.Date);
        royalMail.PostingDate = DateTime.Today.AddDays(3);
        Assert.Equal(DateTime.Today.AddDays(3), royalMail.PostingDate.Date);
      }
      using (var thickness = new ucItemThickness())
      {
        thickness.MaxThicknessLetter = 5;
        thickness.MaxThicknessLargeLetter = 25;
        thickness.ItemThickness = 8;
        // As a letter, the limit is MaxThicknessLetter; as a large letter, it is 8, the item
        // thickness rather than the 25 set above; a mixed style gives 0.
        thickness.PieceFormat = PieceFormat.Letter;
        Assert.Equal(5, thickness.MaxThickness);
        thickness.PieceFormat = PieceFormat.LargeLetter;
        Assert.Equal(8, thickness.MaxThickness);
        thickness.Style = ThicknessStyle.Mixed;
        Assert.Equal(0, thickness.MaxThickness);
      }
      using (var weights = new fmWeights())
      {
        weights.Style = WeightStyle.Mixed;
        Assert.Equal(WeightStyle.Mixed, weights.Style);
        // Assert.Throws needs the exact type, so None is refused with a plain Exception, not a
        // subclass.
        Assert.Throws<Exception>(() => weights.Style = WeightStyle.None);
      }
      using (var content = new ucContentWeight())
      {
        content.SysSettingsMaxweightTray = 10000;
        content.SysSettingsMaxweightBag = 11000;
        // A packet takes the bag limit of 11000; ALPS gives 0.
        content.Enclosure = Enclosure.Packet;
        Assert.Equal(11000, content.MaxContainerWeight);
        content.Enclosure = Enclosure.ALPS;
        Assert.Equal(0, content.MaxContainerWeight);
      }
    }

    [Fact]
    public void BulkSortHeadingOpensTheCarrierDialog_OkWritesBackAndCancelLeaves()
    {
      // RoyalMail is filled in because the control reads its parameters from it.
      var options = new UserOptions { RoyalMail = new RoyalMailParameters() };
      using (var host = new Form())
      {
        var bulkSort = new ucBulkSort();
        host.Controls.Add(bulkSort);
        host.Show();
        bulkSort.UserOptions = options;
        var tree = Find<AdvTree>(bulkSort, "advTree1");
        Carrier? changed = null;
        bulkSort.CarrierChanged += (carrier, mailtype, format, service) => changed = carrier;

        // Cancel leaves everything as it was, even though the account text was changed: no
        // CarrierChanged and no Dsa.
        WhenShown<fmUKMail>(f => { Find<ComboBoxEx>(f, "cbxAccount").Text = "X"; f.CancelButton.PerformClick(); });
        tree.PerformNodeClick(tree.Nodes.First(n => n.Text == "UK Mail"));
        Assert.Null(changed);
        Assert.Null(options.Dsa);

        // OK sets the mail provider, stores a UKMail Dsa with the account, and parses the
        // eight-digit collection text into a DateTime.
        WhenShown<fmUKMail>(f => { Find<ComboBoxEx>(f, "cbxAccount").Text = "UKM-9"; f.CollectionDate = "20240105"; f.AcceptButton.PerformClick(); });
        tree.PerformNodeClick(tree.Nodes.First(n => n.Text == "UK Mail"));
        Assert.Equal(Carrier.UKMail, changed);
        Assert.Equal(Carrier.UKMail, options.MailProvider);
        Assert.Equal("UKM-9", ((UKMail)options.Dsa).Account);
        Assert.Equal(new DateTime(2024, 1, 5), ((UKMail)options.Dsa).CollectionDate);
        // The heading node also gains a child node showing the new account.
        Assert.Contains(tree.Nodes.First(n => n.Text == "UK Mail").Nodes, n => n.Cells[0].Text == "UKM-9");
      }
    }

    /// <summary>Clicks a heading of the bulk-sort tree over options and answers the dialog it opens.</summary>
    private static UserOptions ClickHeading<T>(string heading, Action<T> answer) where T : Form
    {
      // The nested RoyalMailForDsa gives the dialogs' values somewhere to land.
      var options = new UserOptions { RoyalMail = new RoyalMailParameters { RoyalMail = new RoyalMailForDsa() } };
      using (var host = new Form())
      {
        var bulkSort = new ucBulkSort { AllowMailmark = true };
        host.Controls.Add(bulkSort);
        host.Show();
        bulkSort.UserOptions = options;
        var tree = Find<AdvTree>(bulkSort, "advTree1");
        // The answer is filled in first, then OK writes it back to options.
        WhenShown<T>(f => { answer(f); f.AcceptButton.PerformClick(); });
        tree.PerformNodeClick(tree.Nodes.First(n => n.Text == heading));
      }
      // The host and its tree are disposed by now, but the values stay in options.
      return options;
    }

    [Fact]
    public void WeightsHeadingOpensFmWeights_OkWritesTheWeightBack()
    {
      var options = ClickHeading<fmWeights>("Weights", f => Find<DevComponents.Editors.IntegerInput>(f, "intWeight").Value = 95);
      Assert.Equal(95, options.RoyalMail.RoyalMail.Weight.WeightForFixed);
    }

    [Fact]
    public void MailingHouseHeadingOpensFmMailingHouse_OkWritesTheReferenceBack()
    {
      var options = ClickHeading<fmMailingHouse>("Mailing house", f => Find<TextBoxX>(f, "mailingReferenceBox").Text = "MH-1");
      Assert.Equal("MH-1", options.RoyalMail.RoyalMail.MailingReference);
    }

    [Fact]
    public void MailmarkHeadingOpensFmMailmarkOptions_OkWritesTheJobsMailmark()
    {
      var options = ClickHeading<fmMailmarkOptions>("Mailmark", f => Find<ComboBoxEx>(f, "ownerBox").Text = "Owner1");
      Assert.Equal("Owner1", options.RoyalMail.Mailmark.Owner);
    }

    [Fact]
    public void SupplyChainIdsAreValidatedBySplitType()
    {
      using (var host = new Form())
      {
        // The control is put on a shown host before its carrier and split type are set.
        var ids = new ucSupplyChainIDs();
        host.Controls.Add(ids);
        host.Show();
        ids.Carrier = Carrier.UKMail;
        ids.SplitType = USEDSAParams.DSASplitTypes.National;
        var check = Find<ButtonX>(ids, "btn2Dbarcode");
        // With a national split, this 16-digit ID and 19-digit zonal ID pass, leaving the message
        // empty.
        ids.SupplyChainIDList = new List<Mailmark> { new Mailmark { SupplyChainID = "1150000000000000", ZonalSupplyChainID = "1150000000000000900" } };
        check.PerformClick();
        Assert.Equal("", ids.ValidationMessage);

        // Check digit 8 stands before the suffix: the ID is valid and no mismatch box opens.
        string box = null;
        // The using disposes the wait even if no box ever opens, so it cannot answer a later box.
        using (AnswerBox(DialogResult.Cancel, text => box = text))
        {
          ids.SupplyChainIDList = new List<Mailmark> { new Mailmark { SupplyChainID = "1250000000008000", ZonalSupplyChainID = "1150000000000000900" } };
          check.PerformClick();
        }
        Assert.Null(box);
        Assert.Equal("", ids.ValidationMessage);

        // Both faults are reported in one message, joined by a newline.
        ids.SupplyChainIDList = new List<Mailmark> { new Mailmark { SupplyChainID = "1150000000000123", ZonalSupplyChainID = "115000000000000090" } };
        check.PerformClick();
        Assert.Equal("Invalid SCID Number!\nInvalid SCID 19 (Zonal)!", ids.ValidationMessage);

        // An empty national ID text gets a "fill in" prompt instead of a validity error.
        Find<TextBoxX>(ids, "txtNationalUCID").Text = "";
        check.PerformClick();
        Assert.StartsWith("Please fill in the SCID13", ids.ValidationMessage);

        Find<TextBoxX>(ids, "txtNationalUCID").Text = "0";
        // Changing SplitType revalidates at once, with no click, against the "0" left in the text
        // box.
        ids.SplitType = USEDSAParams.DSASplitTypes.PostDetailStyle;
        Assert.Equal("Invalid Universal Consignment ID!", ids.ValidationMessage);
      }
    }

    [Fact]
    public void NewScidIsWrittenToTheIniAndPickedFromTheCarriersList()
    {
      // The file starts with one entry in the plain section, so the list dialog has an existing
      // row.
      string ini = TempFile("[Mailmark Royal Mail Supply Chain IDs]\n1234567000000000=Own / Pay / Agt\n");
      try
      {
        using (var host = new Form())
        {
          // MailmarkIniPath makes the control read and write this temp file.
          var ids = new ucSupplyChainIDs { MailmarkIniPath = ini };
          host.Controls.Add(ids);
          host.Show();
          ids.Carrier = Carrier.RoyalMail;
          bool updated = false, selected = false;
          ids.SCIDListUpdated += (s, e) => updated = true;
          ids.ScidSelected += (s, e) => selected = true;
          // The outer wait answers the list dialog that the zonal button opens; inside it, the
          // inner wait is armed before btnNewScid opens the add dialog.
          WhenShown<fmScid>(list =>
          {
            WhenShown<fmNewScid>(add =>
            {
              Find<TextBoxX>(add, "textBoxX1").Text = "1150000000000000";
              Find<TextBoxX>(add, "textBoxX3").Text = "Owner";
              Find<TextBoxX>(add, "textBoxX4").Text = "Payer";
              Find<TextBoxX>(add, "textBoxX5").Text = "Agent";
              add.AcceptButton.PerformClick();
            });
            Find<ButtonX>(list, "btnNewScid").PerformClick();
            var grid = Find<DataGridView>(list, "dgSCIDlist");
            // Column 1 holds the national ID; making its cell current selects the new row before
            // OK.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "1150000000000000").Cells[1];
            list.AcceptButton.PerformClick();
          });
          Find<ButtonX>(ids, "btnZonalSCID").PerformClick();
          // Both SCIDListUpdated and ScidSelected must have been raised, and the chosen ID must be
          // in the national text box.
          Assert.True(updated);
          Assert.True(selected);
          Assert.Equal("1150000000000000", Find<TextBoxX>(ids, "txtNationalUCID").Text);
        }
        // The new definition was also saved to the INI with its owner and agent.
        Assert.Contains(MailmarkIni.GetMailmarkSCIDs(ini, "Royal Mail"), m => m.SupplyChainID == "1150000000000000" && m.Owner == "Owner" && m.Agent == "Agent");
      }
      finally
      {
        File.Delete(ini);
      }
    }

    [Fact]
    public void NewZonalScidRoundTripsThroughTheIni_IdsOfOtherLengthsAreRefused()
    {
      string ini = TempFile("");
      try
      {
        using (var add = new fmNewScid(ini, Carrier.UKMail, null))
        {
          // Modal, as fmScid opens it: a refused ID must keep the dialog open with its message.
          string refused = null;
          // Starts at -1 so that a handler that never ran fails the assert.
          int writtenOnRefusal = -1;
          Timer retry = null;
          WhenShown<fmNewScid>(f =>
          {
            Find<TextBoxX>(f, "textBoxX1").Text = "1150000000000000";
            Find<TextBoxX>(f, "textBoxX2").Text = "1150000000000000900";
            Find<TextBoxX>(f, "textBoxX3").Text = "Owner";
            Find<TextBoxX>(f, "textBoxX4").Text = "Payer";
            Find<TextBoxX>(f, "textBoxX5").Text = "Agent";
            f.AcceptButton.PerformClick();
            // A refusal keeps the same dialog open, so a second wait finds it again on the next
            // tick, reads the message, and enters a zonal ID of the same 16-digit length.
            retry = WhenShown<fmNewScid>(g =>
            {
              refused = Find<LabelX>(g, "labelX6").Text;
              writtenOnRefusal = MailmarkIni.GetMailmarkSCIDs(ini, "UK Mail").Count;
              Find<TextBoxX>(g, "textBoxX2").Text = "2250000000000080";
              g.AcceptButton.PerformClick();
            });
          });
          DialogResult result = add.ShowDialog();
          // Disposed in case the retry wait never fired.
          retry?.Dispose();
          Assert.Contains("same lengths", refused);
          // Nothing was written while the IDs were refused.
          Assert.Equal(0, writtenOnRefusal);
          Assert.Equal(DialogResult.OK, result);
        }
        Mailmark back = MailmarkIni.GetMailmarkSCIDs(ini, "UK Mail").Single();
        Assert.Equal("1150000000000000", back.SupplyChainID);
        Assert.Equal("2250000000000080", back.ZonalSupplyChainID);
        // The payer survives the round trip through the "owner / payer / agent" value.
        Assert.Equal("Payer", back.Payer);

        // The same national ID for another owner asks first: No keeps the old definition and
        // the dialog, Yes replaces it.
        using (var other = new fmNewScid(ini, Carrier.UKMail, null))
        {
          string asked = null, keptOwner = null;
          WhenShown<fmNewScid>(f =>
          {
            Find<TextBoxX>(f, "textBoxX1").Text = "1150000000000000";
            Find<TextBoxX>(f, "textBoxX3").Text = "Other";
            Find<TextBoxX>(f, "textBoxX4").Text = "Payer";
            Find<TextBoxX>(f, "textBoxX5").Text = "Agent";
            // The answer is armed before the click because the question box is modal and the click
            // returns only once it is answered.
            using (AnswerBox(DialogResult.No, text => asked = text))
              f.AcceptButton.PerformClick();
            // After No the old owner is still stored, and the dialog is still open for the second
            // click.
            keptOwner = MailmarkIni.GetMailmarkFromSCID("1150000000000000", "UK Mail", ini).Owner;
            using (AnswerBox(DialogResult.Yes))
              f.AcceptButton.PerformClick();
          });
          Assert.Equal(DialogResult.OK, other.ShowDialog());
          Assert.Equal("Supply Chain ID", asked);
          Assert.Equal("Owner", keptOwner);
        }
        // Yes replaced the old definition rather than adding a second one.
        Assert.Equal("Other", MailmarkIni.GetMailmarkSCIDs(ini, "UK Mail").Single().Owner);
      }
      finally
      {
        File.Delete(ini);
      }
    }

    [Fact]
    public void NavigatorMovesThroughTheRecordsAndRaisesNavigated()
    {
      // A header line and three records; header_rec makes the reader treat the first line as
      // column names.
      string path = TempFile("Name,Town\nAnn,Leeds\nBob,York\nCy,Hull\n");
      var reader = new CysalinDataReader(new FileDefinitionInput { filepath = path, seperator = ",", qualifier = "\"", header_rec = true });
      try
      {
        using (var host = new Form())
        {
          var navigator = new CYSALINNavigator2();
          host.Controls.Add(navigator);
          host.Show();
          var seen = new List<long>();
          string town = null;
          // Each Navigated event records the record number and the Town of its row.
          navigator.Navigated += (s, e) => { seen.Add(e.CurrentRecordNumber); town = e.Row["Town"]; };
          navigator.DataReader = reader;
          Find<ButtonX>(navigator, "buttonX4").PerformClick();
          Find<ButtonX>(navigator, "buttonX2").PerformClick();
          navigator.GoTo(9);
          Find<ButtonX>(navigator, "buttonX3").PerformClick();
          // Five actions raise four events, and none goes past record 3, the last, even GoTo(9).
          Assert.Equal(new long[] { 1, 3, 2, 3 }, seen);
          Assert.Equal("Hull", town);
          Assert.Equal("3", Find<TextBoxX>(navigator, "textBoxX1").Text);
        }
      }
      finally
      {
        // The reader is closed before the file is deleted, since an open reader may still hold it.
        reader.Close();
        File.Delete(path);
      }
    }
  }
}
