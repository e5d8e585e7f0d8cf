/*
 * Handles UK addresses. It turns each word into one pattern character, looks up the rules for the
 * resulting top and bottom patterns in the UK rule table, and decides from those characters
 * whether an address carries UK credentials. WordPattern keeps plain numbers as '#', then tests
 * the word's letter and digit shape against the postcode formats, then tries the UK dictionaries
 * in a fixed order. A word held by several dictionaries therefore gets the earliest code. Every
 * FindDBMatches overload ends in the base MatchRules, which stores patterns, rules and statuses on
 * this instance.
 */
using System.Linq;
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Resources;
using SydaVan.Core.Burst.Base;

namespace SydaVan.Core.Burst.Address.UK_Culture
{
    public partial class UK_Style : Country
    {
        public override string Name { get { return "UK_Culture"; } }

        public UK_Style()
        {
            m_country = Countrys.UK;
        }

        /// <summary>
        /// UK credentials: a postcode in the last populated line (level 1), a post town (level 2),
        /// a county or area (level 3).
        /// </summary>
        public override bool HasCredentials(int Level, SydaVan.Core.Burst.Base.Paragraph Paragrapgh)
        {
            // Level 1 and anything below it look only at the bottom line for a postcode part.
            // Levels 2 and up scan the top and bottom patterns together.
            if (Level <= 1)
                return LinePattern(Paragrapgh, true, false).IndexOf((char)UK.UKCountry.UKWordTypes.ZipPart) >= 0;
            // Only single characters are searched, so the two patterns are joined without the '/'
            // separator.
            string pattern = LinePattern(Paragrapgh, false, false) + LinePattern(Paragrapgh, true, false);
            if (Level == 2)
                return pattern.IndexOf((char)UK.UKCountry.UKWordTypes.TownPossible) >= 0;
            // Any level above 2 accepts either a county code or an area code.
            return pattern.IndexOf((char)UK.UKCountry.UKWordTypes.StateCountyPossible) >= 0 || pattern.IndexOf((char)UK.UKCountry.UKWordTypes.GeoArea) >= 0;
        }

        public override void FindDBMatches(Paragraph address)
        {
            // No forced rule, and words are trimmed of surrounding punctuation before they are
            // coded.
            FindDBMatches(address, null, false);
        }

        public override void FindDBMatches(Paragraph address, string forcedRule)
        {
            FindDBMatches(address, forcedRule, false);
        }

        public override void FindDBMatches(Paragraph address, string forcedRule, bool assumeClean)
        {
            MatchRules(address, forcedRule, assumeClean);
        }

        public override string GetTopPattern(Paragraph address)
        {
            return LinePattern(address, false, false);
        }

        public override string GetBottomPattern(Paragraph address)
        {
            return LinePattern(address, true, false);
        }

        /// <summary>
        /// Filled once by Lookups and shared by every UK_Style instance.
        /// </summary>
        static UK.UKCountry.DictionaryLookup[] lookups;

        /// <summary>
        /// The UK dictionaries a word is looked up in, in order, with the pattern code of each.
        /// </summary>
        static UK.UKCountry.DictionaryLookup[] Lookups
        {
            get
            {
                if (lookups != null)
                    return lookups;
                // Order matters because WordPattern returns at the first dictionary holding the
                // word. A word in both the town and county dictionaries, for example, is coded as
                // TownPossible.
                var table = new System.Collections.Generic.List<UK.UKCountry.DictionaryLookup>();
                System.Action<ResourceDictionary, UK.UKCountry.UKWordTypes> add = (d, code) => table.Add(new UK.UKCountry.DictionaryLookup { Dictionary = d, Kind = d.DictionaryType, Code = (char)code });
                add(UK.Resources.UKFlatDictionary, UK.UKCountry.UKWordTypes.FlatIdentifier);
                add(UK.Resources.UKBlockDictionary, UK.UKCountry.UKWordTypes.BlockIdentifier);
                add(UK.Resources.UKPOBoxDictionary, UK.UKCountry.UKWordTypes.POBoxIdentifier);
                add(UK.Resources.UKRoomDictionary, UK.UKCountry.UKWordTypes.RoomIdentifier);
                add(UK.Resources.UKFloorDictionary, UK.UKCountry.UKWordTypes.FloorIdentifier);
                add(UK.Resources.UKHouseNumberDictionary, UK.UKCountry.UKWordTypes.HouseIdentifier);
                add(UK.Resources.UKBuildingDictionary, UK.UKCountry.UKWordTypes.BuildingIdentifier);
                add(UK.Resources.UKCompanyDictionary, UK.UKCountry.UKWordTypes.CompanyIdentifier);
                add(UK.Resources.UKDepartmentDictionary, UK.UKCountry.UKWordTypes.DepartmentIdentifier);
                add(UK.Resources.UKJobTitleDictionary, UK.UKCountry.UKWordTypes.JobTitle);
                add(UK.Resources.UKIndustrialDictionary, UK.UKCountry.UKWordTypes.IndustrialEstateIdentifier);
                add(UK.Resources.UKEstateDictionary, UK.UKCountry.UKWordTypes.ResidentialEstateIdentifier);
                add(UK.Resources.UKTFareKnownDictionary, UK.UKCountry.UKWordTypes.ThroughfareIdentifier);
                add(UK.Resources.UKDirectionalDictionary, UK.UKCountry.UKWordTypes.DirectionalWord);
                add(UK.Resources.UKCompassDictionary, UK.UKCountry.UKWordTypes.CompassPoint);
                add(UK.Resources.UKTownDictionary, UK.UKCountry.UKWordTypes.TownPossible);
                add(UK.Resources.UKCountyDictionary, UK.UKCountry.UKWordTypes.StateCountyPossible);
                add(UK.Resources.UKAreaDictionary, UK.UKCountry.UKWordTypes.GeoArea);
                add(UK.Resources.UKProvinceDictionary, UK.UKCountry.UKWordTypes.Province);
                return lookups = table.ToArray();
            }
        }

        /// <summary>
        /// A number, a postcode part (its letter/digit shape, letters as 'A' and digits as 'N', is
        /// a UK postcode format), the code of the first UK dictionary holding the word, or '?'.
        /// </summary>
        protected internal override char WordPattern(string word)
        {
            // Empty and all-digit words go straight to the base rule: '?' for an empty word, '#'
            // for digits.
            if (word.Length == 0 || word.All(char.IsDigit))
                return base.WordPattern(word);
            // Letters become 'A' and digits 'N', and any other character stays as it is. For
            // example, "SW1A" gives "AANA" and "1AA" gives "NAA".
            string shape = new string(word.Select(c => char.IsDigit(c) ? 'N' : char.IsLetter(c) ? 'A' : c).ToArray());
            // The postcode check runs before the dictionary lookups, so a word shaped like a
            // postcode part is never coded from a dictionary.
            if (UK.Resources.UKZIPFormatsDictionary[shape] != null)
                return (char)UK.UKCountry.UKWordTypes.ZipPart;
            foreach (UK.UKCountry.DictionaryLookup lookup in Lookups)
                if (lookup.Dictionary[word] != null)
                    return lookup.Code;
            // A word found in no dictionary falls back to the base rule, which yields '?' here
            // because digit-only words were handled above.
            return base.WordPattern(word);
        }

        /// <summary>
        /// The rule of the UK rule table whose pattern is the given one.
        /// </summary>
        protected internal override string FindRule(string pattern)
        {
            // The comparison is exact and case-sensitive, and the first matching item wins. Items
            // that are not UKRuleItem are skipped.
            UKRuleItem rule = UK.Resources.UKRule.Items.OfType<UKRuleItem>().FirstOrDefault(r => r.Pattern == pattern);
            return rule == null ? null : rule.Rule;
        }
    }
}
