/*
 * Holds address clean-up settings for one input. There are strings listing fields for postcode,
 * town, union words, duplicate lines and punctuation, and on/off switches for fixing postcodes and
 * removing union words, duplicate lines and punctuation. The class only stores these values and
 * does no parsing or checking of the strings. Every switch starts false. The expandable converter
 * lets a property grid show the settings as child rows.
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
        private string _postcodeFields;
        public string PostcodeFields
        {
            get => _postcodeFields;
            set => _postcodeFields = value;
        }

        /// <summary>
        /// Reads and writes the same field as PostcodeFields, so setting CygnusPostcodeFields to
        /// "PC" also makes PostcodeFields return "PC", and the reverse.
        /// </summary>
        public string CygnusPostcodeFields
        {
            get => _postcodeFields;
            set => _postcodeFields = value;
        }

        private string _townFields;
        public string TownFields
        {
            get => _townFields;
            set => _townFields = value;
        }

        private string _unionFields;
        public string UnionFields
        {
            get => _unionFields;
            set => _unionFields = value;
        }

        private string _duplicateLineFields;
        public string DuplicateLineFields
        {
            get => _duplicateLineFields;
            set => _duplicateLineFields = value;
        }

        private string _punctuationFields;
        public string PunctuationFields
        {
            get => _punctuationFields;
            set => _punctuationFields = value;
        }

        /// <summary>
        /// The explicit false matches the default the other switches get without an initializer.
        /// </summary>
        private bool _fixPostcode = false;
        public bool FixPostcode
        {
            get => _fixPostcode;
            set => _fixPostcode = value;
        }

        private bool _removeUnionWords;
        public bool RemoveUnionWords
        {
            get => _removeUnionWords;
            set => _removeUnionWords = value;
        }

        private bool _removeDuplicateLines;
        public bool RemoveDuplicateLines
        {
            get => _removeDuplicateLines;
            set => _removeDuplicateLines = value;
        }

        private bool _removePunctuation;
        public bool RemovePunctuation
        {
            get => _removePunctuation;
            set => _removePunctuation = value;
        }
    }
}
