/*
 * Holds the field mappings for one input as a list of Map entries, built up through AddMapping or
 * assigned whole. It also defines the #...# token strings that stand for fixed fields such as
 * title or company.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [Description("Expand to change the default Mappings setting for the application.")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MapList
    {
        private List<Map> _maps;
        public List<Map> Maps
        {
            get => _maps;
            set => _maps = value;
        }

        /// <summary>
        /// Maps the named field (a fixed field such as the title) onto the source field of the given
        /// table; the table is kept as the map's official name.
        /// </summary>
        public void AddMapping(string fieldName, string label, string tableName)
        {
            // Creates the list on first use, so AddMapping works on a fresh MapList without the
            // caller setting Maps.
            if (_maps == null) _maps = new List<Map>();
            // No duplicate check: AddMapping(TitleToken, "Col3", "T1") appends a Map with
            // AddressField "#TITLE#", SourceField "Col3" and OfficialName "T1", and calling it
            // again adds a second identical entry.
            _maps.Add(new Map { AddressField = fieldName, SourceField = label, OfficialName = tableName });
        }

        /// <summary>
        /// Throws NullReferenceException while Maps is null, that is before any AddMapping or
        /// assignment, and ArgumentOutOfRangeException for an index past the end.
        /// </summary>
        public Map this[int index]
        {
            get => _maps[index];
            set => _maps[index] = value;
        }

        public static string AddressPrefixToken = "#ADDRESSPREFIX#";
        public static string CompanyToken = "#COMPANY#";
        public static string CompanyTokenAlias = "#COMPANYALIAS#";
        public static string DPSToken = "#DPS#";
        public static string WeightToken = "#WEIGHT#";
        public static string ThicknessToken = "#THICKNESS#";

        public static string NameToken = "#NAME#";
        public static string TitleToken = "#TITLE#";
        public static string ForenameToken = "#FORENAME#";
        public static string SurnameToken = "#SURNAME#";
        public static string AffixToken = "#AFFIX#";
    }
}
