/*
 * Groups the address clean-up settings for an input file. It holds four on/off switches and string
 * properties whose names pair with them, plus postcode, Cygnus postcode and town field strings.
 * ExpandableObjectConverter lets the property grid open it as child rows.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AddressFieldOptions
    {
        string _postcodeFields;
        bool _removePunctuation;
        bool _removeDuplicateLines;
        bool _removeUnionWords;
        bool _fixPostcode;

        string _punctuationFields;
        string _duplicateLineFields;
        string _unionFields;
        string _townFields;

        /// <summary>
        /// These string properties are null until they are set or deserialized.
        /// </summary>
        public string PostcodeFields { get; set; }
        public string CygnusPostcodeFields { get; set; }
        public string TownFields { get; set; }
        public string UnionFields { get; set; }
        public string DuplicateLineFields { get; set; }
        public string PunctuationFields { get; set; }
        /// <summary>
        /// A bool defaults to false, so each of these four switches is off until it is set.
        /// </summary>
        public bool FixPostcode { get; set; }
        public bool RemoveUnionWords { get; set; }
        public bool RemoveDuplicateLines { get; set; }
        public bool RemovePunctuation { get; set; }
       
    }
}
