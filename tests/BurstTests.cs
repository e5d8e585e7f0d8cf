/*
 * Checks the Burst address and name library with xUnit facts. The tests load resource payloads
 * that protobuf-net wrote, either into a fresh temporary folder or beside the assembly holding
 * UK.Resources. They turn pipe-separated rows into typed dictionary items, build the paragraph,
 * sentence and word model, and match UK, French and default countries against their patterns and
 * rules. Many tests set static state: the Parameters directories, and the private DB.DataFolder
 * through reflection. That state is shared with every later reader of the same static resources.
 * WriteUkResourceFile writes the UK resource file only once, so both UK tests call it before they
 * touch UK.Resources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using SydaVan.Core.Address.Burst.Formatter;
using SydaVan.Core.Burst;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using SydaVan.Core.Burst.Resources;
using Xunit;
using GeneralResources = SydaVan.Core.Burst.Resources.Resources;
using UKResources = SydaVan.Core.Burst.Address.UK_Culture.UK.Resources;
using R = SydaVan.Core.Burst.ResourceLoader;

namespace SydaVan.Tests
{
  public class BurstTests
  {
    /// <summary>
    /// Each row becomes one item, with its columns split on '|'. Split keeps empty columns, so
    /// "r1|||||#?t/m||HN TF" gives eight columns: the pattern is sixth and the rule is eighth.
    /// </summary>
    static R.Resource Res(DictionaryType type, params string[] rows)
    {
      return new R.Resource { Type = type, Dict = rows.Select(r => new R.ResourceItem { Item = r.Split('|') }).ToList() };
    }

    /// <summary>
    /// The lock and the flag make the shared file get written only once, even when callers overlap.
    /// </summary>
    static readonly object ukFileLock = new object();
    static bool ukFileWritten;

    /// <summary>
    /// Writes UK_Resource.dct where UK.Resources looks for it (beside the program), once.
    /// </summary>
    static void WriteUkResourceFile()
    {
      lock (ukFileLock)
      {
        if (ukFileWritten)
          return;
        // The file must sit in the folder of the assembly that defines UK.Resources. The trailing
        // separators are trimmed so that the "\\" joined on next does not double up.
        string dir = Path.GetDirectoryName(typeof(UKResources).Assembly.Location).TrimEnd('\\', '/');
        // The FileInfo is used only for its Directory, which gives the same folder as an absolute
        // path.
        string path = new FileInfo(dir + "\\__UK_Resource.ico").Directory.FullName.TrimEnd('\\', '/') + "\\UK_Resource.dct";
        var file = new UKAddressResourceLoader
        {
          Version = new R.ResourceVersion { Desc = "Test UK resources", BuildDate = "2020-01-01", Notice = "n", ExtraInfo = "x", VersionNumber = "1.2" },
          Sections = new Dictionary<string, R.Resource>
          {
            ["C_UKTown"] = Res(DictionaryType.UKTown, "London"),
            ["C_UKTFareKnown"] = Res(DictionaryType.UKTFareKnownDictionary, "Street"),
            ["C_UKArea"] = Res(DictionaryType.UKAreaInfomation, "C"),
            ["C_UKZIPFormats"] = Res(DictionaryType.UKZIPFormatsDictionary, "ANNA|ABC", "AANA|DEF", "NAA|XYZ"),
            ["C_UKBFPOFormats"] = Res(DictionaryType.UKZIPFormatsDictionary, "BFPO|B"),
            ["C_UKRule"] = Res(DictionaryType.UKRule, "r1|||||#?t/m||HN TF"),
          }
        };
        using (var fs = File.Create(path))
          Serializer.Serialize(fs, file);
        // The flag is set only after the stream has been closed. If serialization throws, the flag
        // stays false and the next caller tries the write again.
        ukFileWritten = true;
      }
    }

    [Fact]
    public void DataFolderLoadsThePayloadAndItsResourcesBecomeDictionaries()
    {
      // A GUID-named folder keeps each run apart from earlier files. The trailing separator lets
      // plain concatenation build the paths below.
      string dir = Path.Combine(Path.GetTempPath(), "burst" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
      Directory.CreateDirectory(dir + "GB");
      Parameters.AddressResourceDirectory = dir + "Address";
      var payload = new R.ProtoResources
      {
        GeneralResourceLoader = new GeneralResourceLoader { HazardDictionary = Res(DictionaryType.Hazards, "Deceased|x") },
        NameResourceLoader = new SydaVan.Core.Burst.Name.NameResourceLoader { ForenameDictionary = Res(DictionaryType.Forename, "John|n|a|l|c|M|Jonathan") },
      };
      using (var fs = File.Create(dir + "GB\\payload.pdb"))
        Serializer.Serialize(fs, payload);
      // DataFolder is a private static property, so reflection is used to set it. Setting it is
      // what loads the payload, as the asserts that follow show.
      PropertyInfo dataFolder = typeof(DB).GetProperty("DataFolder", BindingFlags.NonPublic | BindingFlags.Static);
      dataFolder.SetValue(null, "gb");

      // The row was "Deceased" but the key asked for is "deceased", so the test expects lookups to
      // ignore case; "JOHN" below checks the same thing.
      Assert.IsType<HazardItem>(GeneralResources.Hazard["deceased"].DBItem);
      // Repeated reads must return the cached instance rather than build a new dictionary.
      Assert.Same(GeneralResources.Hazard, GeneralResources.Hazard);
      var loaded = (R.ProtoResources)typeof(DB).GetField("loadedResources", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
      var forenames = new ResourceDictionary(loaded.NameResourceLoader.ForenameDictionary);
      // In the row "John|n|a|l|c|M|Jonathan", the sixth column gives Gender M and the seventh
      // gives Base.
      var john = (ForenameItem)forenames["JOHN"].DBItem;
      Assert.Equal('M', john.Gender);
      Assert.Equal("Jonathan", john.Base);
      Assert.Null(forenames["Jane"]);

      // A folder with no payload fails with the file's name and keeps what is loaded.
      var ex = Assert.Throws<TargetInvocationException>(() => dataFolder.SetValue(null, "fr"));
      Assert.IsType<FileNotFoundException>(ex.InnerException);
      // A failed load must leave the earlier payload object in place.
      Assert.Same(loaded, typeof(DB).GetField("loadedResources", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
    }

    [Fact]
    public void UkResourcesComeFromTheirFileBySectionWithHeaderAndPostcodeSets()
    {
      WriteUkResourceFile();
      Assert.Equal("Test UK resources", UKResources.Desc);
      Assert.Equal("1.2", UKResources.VersionNumber);
      Assert.IsType<UKTownItem>(UKResources.UKTownDictionary["LONDON"].DBItem);
      // The file has no county section, and the test expects an empty dictionary rather than null
      // or an exception.
      Assert.Empty(UKResources.UKCountyDictionary.Items);
      Assert.Equal("ABC", new string(UKResources.PostCodeAlpha[0].CharArray));
      Assert.Equal("DEF", new string(UKResources.PostCodeAlpha[1].CharArray));
      // Three ZIP format rows are given, but only the first two fill entries; the third index is
      // expected to be null.
      Assert.Null(UKResources.PostCodeAlpha[2]);
      Assert.Equal("B", new string(UKResources.BFPONumeric.CharArray));
      // ABC less the BFPO set (B) and the UK area keys (C).
      Assert.Equal("A", new string(UKResources.PostCodeNumeric.CharArray));
      Assert.Equal("HN TF", ((UKRuleItem)UKResources.UKRuleParts.Single()).Rule);
    }

    [Fact]
    public void DomainsModuleFillsTheTldListAndLaterModulesKeepIt()
    {
      string dir = Path.Combine(Path.GetTempPath(), "burst" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
      Directory.CreateDirectory(dir);
      Parameters.ResourceDirectory = dir;
      // Inside Module, rows are split by newline and columns by tab, so two rows give two TLDs.
      File.WriteAllText(dir + "Domains.xml", "<Module Type=\"Domain\">com\tn\tcom\tyes\tr\tv\tCommercial\nuk\tn\tuk\tyes\tr\tv\tUnited Kingdom</Module>");
      File.WriteAllText(dir + "Numerics.xml", "<Module Keep=\"0123456789\">one\t1</Module>");

      Assert.Equal("Commercial", ((DomainInfoItem)GeneralResources.Domains["COM"].DBItem).Description);
      Assert.Equal(2, GeneralResources.TLDList.Count);
      Assert.Equal("0123456789", new string(GeneralResources.Numerics.CharArray));
      // The count is checked again after Numerics.xml has been read, to show that a later module
      // does not clear or extend the TLD list.
      Assert.Equal(2, GeneralResources.TLDList.Count);
    }

    [Fact]
    public void RowAccessorsNameColumnsTidyAndDecodeTitles()
    {
      // The third column carries the codes. SF gives gender F and marital S, M gives marital M, R
      // gives gender M and marital R, and X gives gender @ and marital N. The last two columns, Y
      // and N, set TitNoise and SalNoise.
      var titles = new ResourceDictionary(Res(DictionaryType.TitleInformation, "XDR|S|SF|Y|N", "XMR|S|M", "XREV|S|R", "XHRH|S|X"));
      var dr = (TitleInformationItem)titles["XDR"].DBItem;
      Assert.Equal("Dr", dr.Title);
      Assert.Equal('F', dr.Gender);
      Assert.Equal('S', dr.Marital);
      Assert.True(dr.TitNoise);
      Assert.False(dr.SalNoise);
      Assert.Equal('M', ((TitleInformationItem)titles["XMR"].DBItem).Marital);
      Assert.Equal('M', ((TitleInformationItem)titles["XREV"].DBItem).Gender);
      Assert.Equal('R', ((TitleInformationItem)titles["XREV"].DBItem).Marital);
      Assert.Equal('@', ((TitleInformationItem)titles["XHRH"].DBItem).Gender);
      Assert.Equal('N', ((TitleInformationItem)titles["XHRH"].DBItem).Marital);

      // Of the row's columns, Tidied comes out as "Obe", the fourth column "Yes" sets TakeTitle,
      // and the sixth column "Dame" sets FemaleTitle.
      var affix = (AffixItem)new ResourceDictionary(Res(DictionaryType.Affix, "XOBE|1|S|Yes|Sir|Dame|Order"))["XOBE"].DBItem;
      Assert.Equal("Obe", affix.Tidied);
      Assert.True(affix.TakeTitle);
      Assert.Equal("Dame", affix.FemaleTitle);

      // A "#" in the last column means Tidied falls back to the key unchanged, while "MacDonald"
      // is taken as written.
      var surnames = new ResourceDictionary(Res(DictionaryType.Surname, "MACDONALD|n|a|l|c|p|MacDonald", "SMITH|n|a|l|c|p|#"));
      Assert.Equal("MacDonald", surnames["MACDONALD"].DBItem.Tidied);
      Assert.Equal("SMITH", surnames["SMITH"].DBItem.Tidied);

      // Spaces around the base are trimmed, and Echo matches the key's final character, '2'.
      var title = (TitleItem)new ResourceDictionary(Res(DictionaryType.Title, "XMRS2|  Mrs  "))["XMRS2"].DBItem;
      Assert.Equal("Mrs", title.BaseNaturalCased);
      Assert.Equal('2', title.Echo);
    }

    [Fact]
    public void TextModelLinksSentencesAndWords()
    {
      // Blank lines still count as sentences, so there are four. LastPopulatedLinePosition is the
      // zero-based index of "London", which is 2.
      var address = new Paragraph("12 High Street", "", "London", "");
      Assert.Equal(4, address.Sentences.Count);
      Assert.Equal(2, address.LastPopulatedLinePosition);
      Assert.Equal("London", address.LastPopulatedLine.GetValue);
      Assert.Same(address[1], address[0].Next);
      Assert.Same(address[0], address[1].Previous);
      Assert.Same(address, address[2].Paragraph);

      var first = address[0];
      Assert.Equal(new[] { "12", "High", "Street" }, first.Select(w => w.Value));
      Assert.Equal(3, first.BaseLength);
      Assert.Equal("Street", first.BaseLastWord.Value);
      Assert.Same(first.FirstWord, first.FirstWord.Next.Previous);
      // NextBase from the first word "12" lands on "High" at index 1.
      Assert.Equal(1, first.FirstWord.NextBase.Index);
      Assert.Same(first, first.FirstWord.Sentence);
      Assert.Empty(address[1]);
    }

    [Fact]
    public void UkCountryMatchesPatternsAndRulesFromItsDictionaries()
    {
      WriteUkResourceFile();
      // The "SW1A 1AA" line is what makes the test expect a UKCountry.
      var burst = new Burst { Address = new Paragraph("12 High Street", "London", "SW1A 1AA") };
      var uk = Assert.IsType<UKCountry>(burst.CountryObject);
      Assert.Equal(Country.Countrys.UK, uk.CountryType);

      // The first line's pattern "#?t/m" matches the rule row written by WriteUkResourceFile, so
      // the top rule is Found. The bottom half has no matching row and is only Guessed.
      uk.FindDBMatches(burst.Address);
      Assert.Equal("#?t/m", uk.TopPattern);
      Assert.Equal("zz", uk.BottomPattern);
      Assert.Equal("HN TF", uk.TopRule);
      Assert.Equal(Country.TopRuleStatuses.Found, uk.TopRuleStatus);
      Assert.Equal(Country.BottomRuleStatuses.Guessed, uk.BottomRuleStatus);
      Assert.Equal(2, uk.AddressBottomStartLine);
      Assert.Equal("London", uk.FormattedAddress[1]);

      // Passing a rule forces it: it becomes BottomRule and marks the top status as Forced.
      uk.FindDBMatches(burst.Address, "FORCED");
      Assert.Equal("FORCED", uk.BottomRule);
      Assert.Equal(Country.TopRuleStatuses.Forced, uk.TopRuleStatus);

      Assert.True(uk.HasCredentials(1, burst.Address));
      Assert.True(uk.HasCredentials(2, burst.Address));
      Assert.False(uk.HasCredentials(3, burst.Address));
      // The same first two lines, with no postcode line, give no credentials.
      Assert.False(uk.HasCredentials(1, new Paragraph("12 High Street", "London")));
    }

    [Fact]
    public void OtherCountriesUseTheirNameAsCredentials()
    {
      var address = new Paragraph("1 rue de la Paix", "75002 Paris", "France");
      var france = CountryStyling.NewCountryInstance("France");
      Assert.Equal(Country.Countrys.France, france.CountryType);
      Assert.True(france.HasCredentials(1, address));
      Assert.False(france.HasCredentials(2, address));
      Assert.True(france.HasCredentials(3, address));
      // Each character of the pattern stands for one word of "1 rue de la Paix", which has five
      // words.
      Assert.Equal("#????/#?", france.GetTopPattern(address));

      var other = CountryStyling.NewCountryInstance("Canada");
      Assert.IsType<SydaVan.Core.Burst.Address.Default_Culture.Country>(other);
      Assert.False(other.HasCredentials(3, address));
      // A country without its own rules finds no top rule, even with the null rule and the true
      // flag.
      other.FindDBMatches(address, null, true);
      Assert.Equal(Country.TopRuleStatuses.NotFound, other.TopRuleStatus);
    }

    [Fact]
    public void PremiseRuleCountsBuildingNameSubBuildingAndNumber()
    {
      // The counts fit one bit per element: number 1, building name 2 and sub-building 4. So 3 is
      // name plus number, 7 is all three and 0 is none.
      var strings = new StringReformattable(building: "Rose House", buildingNumber: "12", company: "Acme", hideCompany: true);
      Assert.Equal(3, strings.GetPremiseElemetRule());
      Assert.Null(strings.Company);
      // Only "Flat 1" is counted, giving 4, so the test expects the arguments to replace the
      // stored building and number.
      Assert.Equal(4, strings.GetPremiseElemetRule(null, "Flat 1", ""));
      Assert.Equal(7, new UKCountry().GetPremiseElemetRule(new AddressChunk { Value = "Rose House" }, new AddressChunk { Value = "Flat 1" }, new AddressChunk { Value = "12" }));
      Assert.Equal(0, new UKCountry().GetPremiseElemetRule());
    }

    [Fact]
    public void StylingCloneIsAnIndependentCopy()
    {
      var style = new Styling { OfficialStyling = true, Casing = SydaVan.Core.Burst.Base.Styling.CasingType.AsSupplied };
      var copy = (Styling)style.Clone();
      // Changing the copy must leave the original's flag as it was, while Casing is still carried
      // over into the copy.
      copy.OfficialStyling = false;
      Assert.True(style.OfficialStyling);
      Assert.Equal(SydaVan.Core.Burst.Base.Styling.CasingType.AsSupplied, copy.Casing);
    }
  }
}
