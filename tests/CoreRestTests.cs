/*
 * Exercises a set of core components, each test building its own objects: the mail-sort code
 * lookup, the in-memory single- and multi-value indexes, range-parsing ordered sets, comparable
 * pairs and address maps, and the split scoring settings keys. It also covers the settings screen,
 * byte-based string equality, field linking, the SQLite post-zone import and a thread-pool wait.
 * Entry and Lookup are the only shared helpers; they use reflection with the Any flags to fill
 * non-public members. Lookup then passes the result through a protobuf deep clone, so every lookup
 * test reads the deserialised copy rather than the object it filled. The post-zone test works in a
 * uniquely named temp directory and removes it in finally even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SydaVan.Core.Indexes;
using SydaVan.Core.Indexes.Compression;
using SydaVan.Core.Indexes.Sets;
using SydaVan.Core.MailSort.Lookups;
using SydaVan.Core.PAF;
using SydaVan.Core.PAF.Indexes;
using SydaVan.Core.PAF.Score;
using SydaVan.Core.PostZone.Indexes.SQLLite;
using SydaVan.Core.Threading;
using Xunit;

namespace SydaVan.Tests
{
  public class CoreRestTests
  {
    /// <summary>
    /// Covers public and non-public instance members so reflection can reach private setters and
    /// fields. Static members are excluded, so GetProperty or GetField on a static member returns
    /// null and the following SetValue throws NullReferenceException.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>An entry of the stored lookup with its members set as a stream would set them.</summary>
    private static T Entry<T>(params object[] nameValues) where T : new()
    {
      T entry = new T();
      // Reads nameValues as alternating name and value pairs, stepping by two. An odd count makes
      // nameValues[i + 1] throw IndexOutOfRangeException. An unknown name yields a null property,
      // so SetValue throws. Each value must already have the property's type, which is why
      // RegionCode is given the char 'L' and not a string.
      for (int i = 0; i < nameValues.Length; i += 2)
        typeof(T).GetProperty((string)nameValues[i], Any).SetValue(entry, nameValues[i + 1]);
      return entry;
    }

    /// <summary>
    /// Builds a lookup with two table sets and two releases. Keys are written in the form the
    /// assertions expect the lookup calls to build from their arguments; for example, outward "AB1"
    /// with inward "2XY" reaches "AB1 2".
    /// </summary>
    private static MailSortCodeLookup Lookup()
    {
      // Assigned to firstTables, which the assertions show is read by every call that passes no
      // SSCType.
      var retail = new MailSortCodeLookup.LookupTables
      {
        sortEntries = new Dictionary<string, SortEntry>
        {
          ["AB1 2"] = Entry<SortEntry>("Key", "11111", "Label", "ABERDEEN 1", "Zone", "Z1"),
          ["22222"] = Entry<SortEntry>("Key", "22222", "Label", "LONDON RES", "Zone", "Z2", "RegionCode", 'L'),
          ["LONDON"] = Entry<SortEntry>("Key", "22222", "Label", "LONDON RES", "Zone", "Z2", "RegionCode", 'L'),
        },
        codePairEntries = new Dictionary<string, CodePairEntry> { ["11111"] = Entry<CodePairEntry>("First", "11111", "Second", "22222") },
        codeTripleEntries = new Dictionary<string, CodeTripleEntry>
        {
          ["222227"] = Entry<CodeTripleEntry>("First", "22222", "Second", "7", "Third", "07"),
          ["22222L"] = Entry<CodeTripleEntry>("First", "22222", "Second", "L", "Third", "12"),
        },
        namePairEntries = new Dictionary<string, NamePairEntry> { ["FRANCE"] = Entry<NamePairEntry>("Name", "FRANCE", "Value", "E1") },
        charCodeEntries = new Dictionary<char, CharCodeEntry> { ['L'] = Entry<CharCodeEntry>("Letter", 'L', "Text", "LONDON") },
        charTextEntries = new Dictionary<string, CharTextEntry> { ["LONDON"] = Entry<CharTextEntry>("Letter", 'A', "Text", "LONDON") },
        flagEntries = new Dictionary<string, FlagEntry> { ["22222"] = Entry<FlagEntry>("Text", "22222", "Flag", true) },
        mappings = new Dictionary<string, string> { ["Release"] = "R1" },
        replacements = new Dictionary<string, string> { ["22222"] = "48222" },
        aliasEntries = new Dictionary<string, AliasEntry> { ["FR"] = Entry<AliasEntry>("Alias", "FR", "Target", "FRANCE") },
      };
      // Holds only sortEntries and goes into secondTables, which is reached when SSCType.Wholesale
      // is passed.
      var wholesale = new MailSortCodeLookup.LookupTables
      {
        sortEntries = new Dictionary<string, SortEntry> { ["AB1 2"] = Entry<SortEntry>("Key", "99999", "Label", "WHOLESALE", "Zone", "W") },
      };
      var lookup = new MailSortCodeLookup();
      // The field names must match exactly. Otherwise GetField returns null and SetValue throws
      // before the clone.
      typeof(MailSortCodeLookup).GetField("firstTables", Any).SetValue(lookup, retail);
      typeof(MailSortCodeLookup).GetField("secondTables", Any).SetValue(lookup, wholesale);
      // numberedEntries maps release index to release start and is filled in place, so it must
      // already exist after construction. GetLUPIndex picks the index by value: a value before the
      // first entry gives -1, one between the entries gives 0, and one equal to the second gives
      // 1, so each start is inclusive.
      var releases = (Dictionary<int, string>)typeof(MailSortCodeLookup).GetField("numberedEntries", Any).GetValue(lookup);
      releases[0] = "20190101";
      releases[1] = "20200101";
      // Read back through the stored (protobuf) form, as the program loads it.
      return ProtoBuf.Serializer.DeepClone(lookup);
    }

    [Fact]
    public void MailSortLabelsComeFromTheReleaseAndSscTypeTables()
    {
      IMailSortCodeLookup lookup = Lookup();
      // Only the inward code's first character is used, so "2XY" hits the same "AB1 2" entry as
      // the char overload on the next line.
      Assert.Equal("11111", lookup.GetMailSortLabel("AB1", "2XY", 0).MailSortCode);
      Assert.Equal("ABERDEEN 1", lookup.GetMailSortLabel("AB1", '2', 0).Label);
      // The single-code overload looks "22222" up directly in sortEntries.
      Assert.Equal("Z2", lookup.GetMailSortLabel("22222", 0).Zone);
      Assert.Equal("WHOLESALE", lookup.GetMailSortLabel("AB1", '2', 0, MailSortCodeLookup.SSCType.Wholesale).Label);
      // A missing key ("AB1 3") or a release index with no tables (only 0 and 1 exist) gives null
      // instead of throwing.
      Assert.Null(lookup.GetMailSortLabel("AB1", '3', 0));
      Assert.Null(lookup.GetMailSortLabel("AB1", '2', 5));

      // The residential label is found by name in sortEntries. Region comes from charCodeEntries
      // through RegionCode 'L', and SortString is that letter followed by the code, giving
      // "L22222".
      MailSortCodeLookup.MailSortResLabel res = lookup.GetMailSortResLabel("LONDON", 0);
      Assert.Equal(new object[] { "22222", "LONDON RES", 'L', "LONDON", "L22222" }, new object[] { res.MailSortResCode, res.Label, res.RegionCode, res.Region, res.SortString });
      // Goes through codePairEntries, which maps "11111" to "22222", and then returns that code's
      // residential label. A code with no pair gives null.
      Assert.Equal("22222", lookup.GetMailSortResLabelFromSSC("11111", 0).MailSortResCode);
      Assert.Null(lookup.GetMailSortResLabelFromSSC("00000", 0));
    }

    [Fact]
    public void MailSortCodesRegionsCountriesAndReleasesAreLookedUp()
    {
      IMailSortCodeLookup lookup = Lookup();
      // The int and char overloads append their second argument to the code, giving the keys
      // "222227" and "22222L". Each returns the entry's Third value.
      Assert.Equal("07", lookup.GetRegionOrderCode("22222", 7, 0));
      Assert.Equal("12", lookup.GetRegionOrderCode("22222", 'L', 0));
      // The classification letter comes from charTextEntries keyed by text, so it is 'A', not the
      // region code 'L'. An unknown name returns '\0' rather than throwing.
      Assert.Equal('A', lookup.GetRegionClassificationCode("LONDON", 0));
      Assert.Equal('\0', lookup.GetRegionClassificationCode("MARS", 0));
      // A code present in flagEntries returns its Flag; a missing code returns false.
      Assert.True(lookup.GetLondonStatus("22222", 0));
      Assert.False(lookup.GetLondonStatus("11111", 0));
      Assert.Equal("R1", lookup.GetReleaseData(0)["Release"]);
      // A release index with no mappings returns an empty dictionary, not null.
      Assert.Empty(lookup.GetReleaseData(2));
      Assert.Equal("E1", lookup.GetCountryZone("FRANCE", 0));
      // The alias "FR" resolves to its Target, "FRANCE".
      Assert.Equal("FRANCE", lookup.GetCountryName("FR", 0));
      Assert.Equal(-1, lookup.GetLUPIndex(20181231));
      Assert.Equal(0, lookup.GetLUPIndex(20190615));
      Assert.Equal(1, lookup.GetLUPIndex(20200101));
      Assert.Equal("48222", lookup.Get48ResSSC("22222", 0));
      // A replaced code yields its sort label. A code with no entry falls back to the text that
      // was passed in, "IN".
      Assert.Equal("LONDON RES", lookup.Get48Lable("22222", "IN", 0));
      Assert.Equal("IN", lookup.Get48Lable("00000", "IN", 0));
    }

    [Fact]
    public void MemorySingleIndexKeepsOneValuePerKeyAndSerialisesIt()
    {
      var index = new MemorySingleIndex<string, long>();
      // Both keys get 1. The next call overwrites B with 2, because this index keeps one value per
      // key.
      index.AddIndex(new[] { "A", "B" }, 1);
      index.AddIndex("B", 2);
      index.Commit();
      // Missing keys such as "X" are skipped, and values come back in the order of the keys given:
      // A gives 1, B gives 2.
      Assert.Equal(new long[] { 1, 2 }, index.Get("A", "X", "B"));
      Assert.True(index.Contains("X", "B"));
      Assert.Equal(2, index.GetFirst("X", "B"));
      index.Remove("A");
      Assert.False(index.Contains("A"));
      // After Remove, GetFirst returns default(long), which is 0, rather than throwing.
      Assert.Equal(0, index.GetFirst("A"));
      // DictValues must survive a protobuf round-trip.
      Assert.Equal(2, ProtoBuf.Serializer.DeepClone(index).DictValues["B"]);
      index.Dispose();
      // After Dispose the index answers with an empty result instead of throwing
      // ObjectDisposedException.
      Assert.Empty(index.Get("B"));
    }

    [Fact]
    public void MemoryMultiIndexKeepsEveryValueOfAKey()
    {
      var index = new MemoryMultiIndex<string, int>();
      index.AddIndex("A", 1);
      index.AddIndex(new[] { "A", "B" }, 2);
      index.Commit();
      // A holds 1 and then 2, and B holds 2, so reading A then B gives 1, 2, 2. Each key keeps its
      // values in insertion order.
      Assert.Equal(new[] { 1, 2, 2 }, index.Get("A", "B"));
      Assert.Equal(2, index.GetFirst("X", "B"));
      // Remove drops every value of A and leaves B untouched.
      index.Remove("A");
      Assert.False(index.Contains("A"));
      Assert.True(index.Contains("B"));
    }

    [Fact]
    public void OrderedSetParsesRangesAndCombinesSets()
    {
      var set = new OrderedSet();
      // The text is a comma list of single points and inclusive ranges, in any order. Adding the
      // existing point 4 afterwards changes nothing.
      set.AddRanges("5-7,1,3-4");
      set.Add(4);
      Assert.Equal(new[] { 1, 3, 4, 5, 6, 7 }, set.GetPoints());
      // The points 1 and 3 through 7 form two runs, [1] and [3-7], because the adjacent ranges 3-4
      // and 5-7 merge.
      Assert.Equal(2, set.RangeCount);
      Assert.Equal(6, set.Count);
      Assert.True(set.Contains(6));
      Assert.False(set.Contains(2));
      var other = new OrderedSet(new[] { 7, 2, 6 });
      Assert.Equal(new[] { 6, 7 }, set.Intersection(other).GetPoints());
      Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, set.Union(other).GetPoints());
      // The symmetric difference keeps 1, 3, 4 and 5 from this set and 2 from the other set; 6 and
      // 7 are in both sets, so they drop out.
      Assert.Equal(new[] { 1, 2, 3, 4, 5 }, set.SymmetricDifference(other).GetPoints());
      // Lock and UnLock are called as a pair, and the test only requires that neither throws.
      set.Lock();
      set.UnLock();
      // IDSSplit expands the ranges in text order without sorting, so 10-12 comes before 3.
      Assert.Equal(new long[] { 10, 11, 12, 3 }, new IDSSplit<long>("10-12,3").ToArray());
    }

    [Fact]
    public void PairsOrderByFirstThenSecondAndAddressMapsBySid()
    {
      var a = new Pair<string, int> { First = "a", Second = 2 };
      var b = new Pair<string, int> { First = "a", Second = 3 };
      var c = new Pair<string, int> { First = "b", Second = 1 };
      // Pairs compare by First and then by Second. The object overload has to accept another Pair.
      Assert.True(a.CompareTo(b) < 0 && b.CompareTo(c) < 0 && c.CompareTo((object)a) > 0);
      // Comparing a Pair with a non-Pair throws ArgumentException instead of returning an order.
      Assert.Throws<ArgumentException>(() => a.CompareTo("a"));

      AddressMap[] maps = { new AddressMap { SID = 3 }, new AddressMap { SID = 8 }, new AddressMap { SID = 20 } };
      // BinarySearch compares the elements with an int, so AddressMap.CompareTo accepts a bare
      // SID. The array must be sorted by SID; here SID 8 is found at index 1.
      Assert.Equal(1, Array.BinarySearch(maps, 8));
      Assert.True(maps[2].CompareTo((object)maps[1]) > 0);
      Assert.Throws<ArgumentException>(() => maps[0].CompareTo("3"));
    }

    [Fact]
    public void SettingsKeysTakeOnlyTheirOwnSide()
    {
      var settings = new Settings { PostcodeLUPWeight = 1, TownScoreWeight = 2, MaxTowns = 3, AddCompanies = true };
      // ToString joins every setting with no separators. The expected text therefore fixes the
      // order and the formatting of every setting, and adding or reordering a setting changes it.
      Assert.Equal("10000000020000FalseFalseFalseFalseFalseFalseFalseFalseFalseFalseFalseTrueFalseFalseFalseFalse00300", settings.ToString());
      string lup = settings.ToLUPKey(), score = settings.ToScoreKey();
      settings.TownScoreWeight = 9;
      settings.MaxTowns = 9;
      // Changing TownScoreWeight and MaxTowns leaves the LUP key unchanged and changes the score
      // key. Changing PostcodeLUPWeight and AddCompanies does change the LUP key.
      Assert.Equal(lup, settings.ToLUPKey());
      Assert.NotEqual(score, settings.ToScoreKey());
      settings.PostcodeLUPWeight = 9;
      settings.AddCompanies = false;
      Assert.NotEqual(lup, settings.ToLUPKey());
      // Three settings are now 9, but only two 9s appear: TownScoreWeight and MaxTowns.
      // PostcodeLUPWeight belongs to the LUP side only.
      Assert.Equal("0,0,0,9,0,0,0,0,0,0,0,9", settings.ToScoreKey());
    }

    [Fact]
    public void PafSettingsScreenShowsEveryPanelAndSaveRaisesSaveHandler()
    {
      var screen = new PAFSettings();
      // The screen is hosted in a form that is shown, so its child controls and handles exist
      // before they are searched or clicked.
      using (var form = new Form())
      {
        form.Controls.Add(screen);
        form.Show();
        // Find ignores case, and panel1/Panel1 are different panels, so gather the exact names.
        Func<Control, IEnumerable<Control>> all = null;
        // all is declared null first so that the lambda can call itself. The lambda yields every
        // descendant depth-first, not only the direct children.
        all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
        List<string> names = all(screen).Select(c => c.Name).ToList();
        foreach (string name in new[] { "panel1", "panel2", "Panel1", "Panel2", "cbIgnoreDept", "cbIgnoreOrg" })
          Assert.Contains(name, names);
        Assert.Equal("Always ignore department level data", screen.Controls.Find("cbIgnoreDept", true)[0].Text);
        screen.DatabasePath = "/data/paf.db";
        // The match path is set through the text box itself, and MatchDatabasePath is read back
        // from it when Save is clicked.
        screen.Controls.Find("tbMatchDBPath", true)[0].Text = "/data/match.db";
        string seen = null;
        // The handler captures both paths at click time. seen stays null if the button does not
        // raise SaveHandler.
        screen.SaveHandler += () => seen = screen.DatabasePath + "|" + screen.MatchDatabasePath;
        ((Button)screen.Controls.Find("btnSaveSettings", true)[0]).PerformClick();
        form.Close();
        Assert.Equal("/data/paf.db|/data/match.db", seen);
      }
    }

    [Fact]
    public void LstringsAreEqualByTheirBytes()
    {
      Func<byte[], lstring> make = bytes =>
      {
        var s = new lstring();
        // Writes the private byte field directly, so equality is tested on raw bytes alone.
        typeof(lstring).GetField("data", Any).SetValue(s, bytes);
        return s;
      };
      lstring x = make(new byte[] { 1, 2 }), y = make(new byte[] { 1, 2 }), z = make(new byte[] { 2, 1 });
      // Equals(a, b) and GetHashCode(a) work as an equality comparer over the bytes. Distinct
      // instances with equal bytes are equal and hash alike, reversed bytes differ, and null gives
      // false rather than throwing.
      Assert.True(x.Equals(x, y));
      Assert.Equal(x.GetHashCode(x), x.GetHashCode(y));
      Assert.False(x.Equals(x, z));
      Assert.False(x.Equals(x, null));
    }

    [Fact]
    public void FieldLinksAndSetsAllMatched()
    {
      var field = new Field();
      var linked = new[] { new Field(), new Field() };
      // SetAllMatched reaches the fields passed to Link, both when setting true and when clearing
      // with false.
      field.Link(linked);
      field.SetAllMatched();
      Assert.True(field.Matched && linked.All(f => f.Matched));
      field.SetAllMatched(false);
      Assert.False(field.Matched || linked.Any(f => f.Matched));
    }

    [Fact]
    public void PostZoneCreateIndexWritesEachFullLineOfTheSource()
    {
      // A unique directory keeps parallel or repeated runs from sharing the CSV or the database
      // file.
      string dir = Path.Combine(Path.GetTempPath(), "PostZone" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      try
      {
        // The first line has thirteen comma fields. "SHORT,LINE" has only two, and the test
        // expects only the full line in the table.
        File.WriteAllText(Path.Combine(dir, "pz.csv"), "AB1 2CD,199001,123,456,S1,D1,W1,S,3,S92,W,NHS1,R1\nSHORT,LINE\n");
        using (var postZone = new PostZone())
        {
          // Disposing the PostZone at the end of the using block releases its hold on the database
          // file before it is read back.
          postZone.CreateIndex(Path.Combine(dir, "pz.csv"), Path.Combine(dir, "pz.db"));
          Assert.Equal(1, postZone.ImportInfo.Count);
        }
        using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(dir, "pz.db")))
        using (var cmd = new SQLiteCommand("SELECT GridStatusCode || NHSRegion FROM PostZone WHERE Postcode = 'AB1 2CD'", conn))
        {
          conn.Open();
          // "3R1" joins the ninth field ("3", GridStatusCode) and the thirteenth field ("R1",
          // NHSRegion) of the full line.
          Assert.Equal("3R1", cmd.ExecuteScalar());
        }
      }
      finally
      {
        // Pooled SQLite connections can keep the file open, so the pools are cleared before
        // Directory.Delete removes the directory.
        SQLiteConnection.ClearAllPools();
        Directory.Delete(dir, true);
      }
    }

    [Fact]
    public void ThreadPoolWaitWaitsForEveryQueuedItem()
    {
      int done = 0;
      using (var wait = new ThreadPoolWait())
      {
        for (int i = 0; i < 20; i++)
          wait.QueueUserWorkItem(_ => { Thread.Sleep(5); Interlocked.Increment(ref done); });
        // WaitOne returns true only once all 20 items have finished. It fails after 10 seconds
        // instead of hanging.
        Assert.True(wait.WaitOne(10000));
        Assert.Equal(20, done);
        Assert.Equal(0, wait.RemainingWorkItems);
      }
    }
  }
}
