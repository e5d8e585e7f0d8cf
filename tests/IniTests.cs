/*
 * Tests the INI helpers: Ini's raw reads and writes and its boolean switches, the program switches
 * taken from Settings.ini, and MailmarkIni's storage of supply chain IDs per carrier. Each
 * IniTests case works in its own GUID-named temp directory, made in the constructor and deleted in
 * Dispose, so no two cases share a file. The Settings.ini test instead rewrites the real file
 * beside the test assembly, saving its text first and restoring or deleting it in finally.
 * MailmarkIni stores each ID as a key whose value is "owner / payer / agent", in sections named
 * after the carrier, and several tests check those sections directly with Ini.ReadValue.
 */
using System;
using System.IO;
using System.Linq;
using SydaVan.LL.Inifiles;
using SydaVan.LL.Swift.Options.Mailing;
using Xunit;

namespace SydaVan.Tests
{
  /// <summary>
  /// DisableParallelization keeps this collection from running alongside any other, because its
  /// test rewrites a file that every Ini switch call in the process reads.
  /// </summary>
  [CollectionDefinition("Settings.ini", DisableParallelization = true)]
  public class SettingsIniCollection { }

  /// <summary>The switches read Settings.ini beside the program, so these run alone.</summary>
  [Collection("Settings.ini")]
  public class IniSettingsTests
  {
    [Fact]
    public void SwitchesAndTablesDirectoryComeFromSettingsIniBesideTheProgram()
    {
      // Settings.ini is read from the directory of the assembly that holds Ini, so that is where
      // the test must write it; any existing copy is kept in saved.
      string exeDir = Path.GetDirectoryName(typeof(Ini).Assembly.Location);
      string settings = Path.Combine(exeDir, "Settings.ini");
      string saved = File.Exists(settings) ? File.ReadAllText(settings) : null;
      // The Settings Dir written below points at this fresh temp folder, and sysSettings.ini goes
      // in a subfolder named after the program folder's own name, which is where TablesDirectory
      // looks for it.
      string dir = Path.Combine(Path.GetTempPath(), "IniTests" + Guid.NewGuid().ToString("N"));
      string clientDir = Path.Combine(dir, new DirectoryInfo(exeDir).Name);
      Directory.CreateDirectory(clientDir);
      try
      {
        // TablesDirectory returns the "sTables Dir" value of the DIRECTORIES section.
        File.WriteAllText(Path.Combine(clientDir, "sysSettings.ini"), "[DIRECTORIES]\nsTables Dir=/data/tables\n");
        // Every switch is given explicitly here, "0" for false and "1" for true, so the first
        // asserts do not depend on defaults.
        File.WriteAllText(settings, "[SETTINGS]\nSettings Dir=" + dir + "\nDeleteTempFiles=0\nDPSInstalled=1\nSingleton=0\n" +
          "MailsortAccreditation=1\nSuppressCygnusButtons=0\nSuppressXmlOutput=0\nSuppressSQLiteOutput=0\nSingleThreaded=0\n");
        Assert.Equal("/data/tables", Ini.TablesDirectory());
        Assert.False(Ini.DeleteTempFiles());
        Assert.True(Ini.DPSInstalled());
        Assert.False(Ini.Singleton());
        Assert.True(Ini.MailsortAccreditation());
        Assert.False(Ini.SuppressCygnusButtons() || Ini.SuppressXmlOutput() || Ini.SuppressSqliteOutput() || Ini.SingleThreaded());

        // Missing keys: every switch is on except MailsortAccreditation.
        File.WriteAllText(settings, "[SETTINGS]\n");
        // With the key Settings Dir also gone, the sysSettings.ini in the temp folder can no
        // longer be found, and TablesDirectory returns the empty string instead of failing.
        Assert.True(Ini.Singleton() && Ini.SingleThreaded() && Ini.DeleteTempFiles());
        Assert.False(Ini.MailsortAccreditation());
        Assert.Equal("", Ini.TablesDirectory());
      }
      finally
      {
        // Puts back the saved text, or deletes the file if none existed before, so a run leaves
        // the program folder as it found it.
        if (saved != null) File.WriteAllText(settings, saved); else File.Delete(settings);
        Directory.Delete(dir, true);
      }
    }
  }

  /// <summary>
  /// xUnit builds a new instance for every test, so each test gets its own directory and its own
  /// Mailmark.ini path.
  /// </summary>
  public class IniTests : IDisposable
  {
    private readonly string dir = Path.Combine(Path.GetTempPath(), "IniTests" + Guid.NewGuid().ToString("N"));
    private readonly string ini;

    public IniTests()
    {
      Directory.CreateDirectory(dir);
      // Only the path is set; no file exists until something writes to it, which the refused
      // IsValidScid call further down depends on.
      ini = Path.Combine(dir, "Mailmark.ini");
    }

    public void Dispose()
    {
      Directory.Delete(dir, true);
    }

    /// <summary>
    /// Payer and agent are fixed at "P" and "A", so a stored value always reads "owner / P / A".
    /// </summary>
    private static Mailmark Mark(string scid, string zonal, string owner)
    {
      return new Mailmark { SupplyChainID = scid, ZonalSupplyChainID = zonal, Owner = owner, Payer = "P", Agent = "A" };
    }

    [Fact]
    public void WriteValueThenReadValueAndReadBoolValueBranches()
    {
      // WriteValue returns a nonzero value when the write succeeds.
      Assert.NotEqual(0, Ini.WriteValue(ini, "S", "Name", "Value one"));
      Ini.WriteValue(ini, "S", "Off", "0");
      Ini.WriteValue(ini, "S", "On", "1");
      Ini.WriteValue(ini, "S", "Other", "yes");
      Assert.Equal("Value one", Ini.ReadValue(ini, "S", "Name"));
      // A missing key reads back as the empty string, not null.
      Assert.Equal("", Ini.ReadValue(ini, "S", "Missing"));

      // Without a default, only "0" reads as false; a missing key and any other text, such as
      // "yes", read as true.
      Assert.False(Ini.ReadBoolValue(ini, "S", "Off"));
      Assert.True(Ini.ReadBoolValue(ini, "S", "On"));
      Assert.True(Ini.ReadBoolValue(ini, "S", "Missing"));
      Assert.True(Ini.ReadBoolValue(ini, "S", "Other"));

      // With a default, "0" and "1" still decide the result, while a missing key and "yes" both
      // follow the false default.
      Assert.False(Ini.ReadBoolValue(ini, "S", "Off", true));
      Assert.True(Ini.ReadBoolValue(ini, "S", "On", false));
      Assert.False(Ini.ReadBoolValue(ini, "S", "Missing", false));
      Assert.False(Ini.ReadBoolValue(ini, "S", "Other", false));
    }

    [Fact]
    public void ListsCarrierScidsWithZonalIdsMergedAndLooksOneUp()
    {
      MailmarkIni.AddMailmarkToIni(ini, MailmarkIni.UKMAIL, Mark("1234567", "7654321", "O1"));
      MailmarkIni.AddMailmarkToIni(ini, MailmarkIni.UKMAIL, Mark("2222222", null, "O2"));
      // Written straight into the zonal section, this entry has no national ID at all.
      MailmarkIni.WriteValue(ini, "Mailmark UK Mail Zonal Supply Chain IDs", "9999999", "O3 / P / A");

      // The carrier may be given without its space and still matches the spaced section names. A
      // national ID and its zonal ID come back as one entry, and the zonal-only entry is listed
      // with no national ID.
      var list = MailmarkIni.GetMailmarkSCIDs(ini, "UKMail");
      Assert.Equal(new[] { "1234567|7654321|O1", "2222222||O2", "|9999999|O3" },
        list.Select(m => m.SupplyChainID + "|" + m.ZonalSupplyChainID + "|" + m.Owner).ToArray());
      Assert.Equal("A", list[0].Agent);

      // The lookup goes by national ID only, so the zonal-only 9999999 is not found.
      Assert.Equal("O2", MailmarkIni.GetMailmarkFromSCID("2222222", "UK Mail", ini).Owner);
      Assert.Null(MailmarkIni.GetMailmarkFromSCID("9999999", "UK Mail", ini));
    }

    [Fact]
    public void UkMailCitipostAndOnepostUseNationalAndZonalSectionsOthersThePlainOne()
    {
      // For these three carriers, the national ID goes to a "National" section and the zonal ID to
      // a "Zonal" section, both holding the same owner, payer and agent value.
      foreach (var carrier in new[] { MailmarkIni.UKMAIL, MailmarkIni.CITIPOST, MailmarkIni.ONEPOST })
      {
        MailmarkIni.AddMailmarkToIni(ini, carrier, Mark("1111111", "2222222", carrier));
        Assert.Equal(carrier + " / P / A", Ini.ReadValue(ini, "Mailmark " + carrier + " National Supply Chain IDs", "1111111"));
        Assert.Equal(carrier + " / P / A", Ini.ReadValue(ini, "Mailmark " + carrier + " Zonal Supply Chain IDs", "2222222"));
      }
      // Any other carrier uses the plain section, and a null zonal ID writes nothing else.
      MailmarkIni.AddMailmarkToIni(ini, "Royal Mail", Mark("3333333", null, "RM"));
      Assert.Equal("RM / P / A", Ini.ReadValue(ini, "Mailmark Royal Mail Supply Chain IDs", "3333333"));
      // Each list holds exactly one entry although the loop stored the same IDs for three
      // carriers, so a carrier's list reads only its own sections.
      Assert.Equal("3333333", MailmarkIni.GetMailmarkSCIDs(ini, "RoyalMail").Single().SupplyChainID);
      Assert.Equal("2222222", MailmarkIni.GetMailmarkSCIDs(ini, "OnePost").Single().ZonalSupplyChainID);
    }

    [Fact]
    public void OverwriteReplacesTheDefinitionOfTheSameOwnerPayerAgent()
    {
      MailmarkIni.AddMailmarkToIni(ini, MailmarkIni.CITIPOST, Mark("1111111", "2222222", "O"));
      // The owner "o" differs from "O" only in case, yet the definition is replaced rather than
      // added, as the single entry with both new IDs shows.
      MailmarkIni.OverwriteScidDefinition(ini, MailmarkIni.CITIPOST, Mark("3333333", "4444444", "o"), true);

      var only = MailmarkIni.GetMailmarkSCIDs(ini, "Citipost").Single();
      Assert.Equal("3333333|4444444|o", only.SupplyChainID + "|" + only.ZonalSupplyChainID + "|" + only.Owner);
    }

    [Fact]
    public void DeletingRemovesBothIdsAndAZonalOnlyEntryLeavesTheNationalOnes()
    {
      MailmarkIni.AddMailmarkToIni(ini, MailmarkIni.UKMAIL, Mark("1111111", "2222222", "O1"));
      MailmarkIni.AddMailmarkToIni(ini, MailmarkIni.UKMAIL, Mark("3333333", null, "O2"));
      MailmarkIni.WriteValue(ini, "Mailmark UK Mail Zonal Supply Chain IDs", "9999999", "O3 / P / A");

      // Deleting a paired definition removes both its national and its zonal key.
      MailmarkIni.DeleteMailmarkDefinition(ini, MailmarkIni.UKMAIL, Mark("1111111", "2222222", "O1"));
      // The zonal-only entry is the one whose SupplyChainID is null, and passing it back deletes
      // it as well.
      var zonalOnly = MailmarkIni.GetMailmarkSCIDs(ini, MailmarkIni.UKMAIL).Single(m => m.SupplyChainID == null);
      MailmarkIni.DeleteMailmarkDefinition(ini, MailmarkIni.UKMAIL, zonalOnly);

      Assert.Equal("3333333", MailmarkIni.GetMailmarkSCIDs(ini, MailmarkIni.UKMAIL).Single().SupplyChainID);
    }

    [Fact]
    public void IsValidScidRefusesDifferentLengthsWritesNewOnesAndIsNewOpaIgnoresCase()
    {
      // IsValidScid fills error through the ref argument when it refuses an ID.
      string error = null;
      // A seven-digit national ID beside a five-digit zonal one is refused as
      // ScidsDifferentLength.
      Assert.Equal(MailmarkIni.ResultCode.ScidsDifferentLength,
        MailmarkIni.IsValidScid(ini, MailmarkIni.UKMAIL, Mark("1111111", "22222", "O"), true, ref error));
      Assert.Contains("same lengths", error);
      // The refusal writes nothing: the INI file has not even been created.
      Assert.False(File.Exists(ini));

      Assert.True(MailmarkIni.IsNewOPA(ini, MailmarkIni.UKMAIL, Mark("1111111", "2222222", "O"), true));
      // After the OK result the pair is in the file, as the lookup below finds the zonal ID.
      Assert.Equal(MailmarkIni.ResultCode.OK,
        MailmarkIni.IsValidScid(ini, MailmarkIni.UKMAIL, Mark("1111111", "2222222", "O"), true, ref error));
      Assert.Equal("2222222", MailmarkIni.GetMailmarkFromSCID("1111111", MailmarkIni.UKMAIL, ini).ZonalSupplyChainID);

      // An ID that another owner, payer and agent hold is a conflict, and the INI keeps theirs.
      Assert.Equal(MailmarkIni.ResultCode.ScidExistsNewPop,
        MailmarkIni.IsValidScid(ini, MailmarkIni.UKMAIL, Mark("1111111", "3333333", "N"), true, ref error));
      // The message names the owner who already holds the ID.
      Assert.Contains("Owner: O,", error);
      // A zonal ID held by another owner, payer and agent gets its own result code.
      Assert.Equal(MailmarkIni.ResultCode.ZonalScidExistsNewPop,
        MailmarkIni.IsValidScid(ini, MailmarkIni.UKMAIL, Mark("4444444", "2222222", "N"), true, ref error));
      Assert.Equal("O", MailmarkIni.GetMailmarkFromSCID("1111111", MailmarkIni.UKMAIL, ini).Owner);
      // The refused national ID beside the conflicting zonal one was not stored either.
      Assert.Null(MailmarkIni.GetMailmarkFromSCID("4444444", MailmarkIni.UKMAIL, ini));
      // "o" matches the stored "O" with the same payer and agent, so IsNewOPA ignores case and
      // answers false.
      Assert.False(MailmarkIni.IsNewOPA(ini, MailmarkIni.UKMAIL, Mark("5555555", null, "o"), false));
    }

    [Fact]
    public void UpdateIniForZonalMovesOldCitipostAndUkMailSectionsToNational()
    {
      // Old-style carrier sections have no National or Zonal in their names; the unrelated Other
      // section checks that nothing else is touched.
      File.WriteAllText(ini, "[Mailmark Citipost Supply Chain IDs]\n1111111=C / P / A\n" +
        "[Mailmark UK Mail Supply Chain IDs]\n2222222=U / P / A\n3333333=V / P / A\n[Other]\nx=1\n");

      // Moves the keys of the old Citipost and UK Mail sections into their National sections and
      // drops the old headers.
      MailmarkIni.UpdateIniForZonal(ini);

      Assert.Equal("C / P / A", Ini.ReadValue(ini, "Mailmark Citipost National Supply Chain IDs", "1111111"));
      Assert.Equal(new[] { "2222222", "3333333" }, MailmarkIni.GetMailmarkSCIDs(ini, "UK Mail").Select(m => m.SupplyChainID).ToArray());
      Assert.DoesNotContain("[Mailmark UK Mail Supply Chain IDs]", File.ReadAllText(ini));
      Assert.DoesNotContain("[Mailmark Citipost Supply Chain IDs]", File.ReadAllText(ini));
      Assert.Equal("1", Ini.ReadValue(ini, "Other", "x"));
    }
  }
}
