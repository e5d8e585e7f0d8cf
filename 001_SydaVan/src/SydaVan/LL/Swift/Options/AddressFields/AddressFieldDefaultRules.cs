/*
 * Holds default address rules as settings. Three rules pair an on/off flag with a FieldSelection
 * (punctuation, union words, duplicate lines). The town and postcode searches have a
 * FieldSelection alone, and FixPostcode is a flag alone. The class derives from
 * ExpandableObjectConverter and names itself as its TypeConverter, so a PropertyGrid can expand
 * it. Values are only stored here.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.AddressFields
{
    [Serializable]
    [TypeConverter(typeof(AddressFieldDefaultRules))]
    public class AddressFieldDefaultRules : ExpandableObjectConverter
    {
        /// <summary>
        /// Reference fields start null, so each FieldSelection must be assigned before its offsets
        /// are read.
        /// </summary>
        private FieldSelection _searchTownIn;
        private FieldSelection _searchPostcodeIn;
        private FieldSelection _removePunctuationFrom;
        private FieldSelection _removeUnionWordsFrom;
        private FieldSelection _removeDuplicateLinesFrom;
        /// <summary>
        /// Flags default to false, so every switch starts off in a new instance.
        /// </summary>
        private bool _fixPostcode;
        private bool _removePunctuation;
        private bool _removeUnionWords;
        private bool _removeDuplicateLines;

        public FieldSelection SearchTownIn { get => _searchTownIn; set => _searchTownIn = value; }
        public FieldSelection SearchPostcodeIn { get => _searchPostcodeIn; set => _searchPostcodeIn = value; }
        public FieldSelection RemovePunctuationFrom { get => _removePunctuationFrom; set => _removePunctuationFrom = value; }
        public FieldSelection RemoveUnionWordsFrom { get => _removeUnionWordsFrom; set => _removeUnionWordsFrom = value; }
        public FieldSelection RemoveDuplicateLinesFrom { get => _removeDuplicateLinesFrom; set => _removeDuplicateLinesFrom = value; }
        public bool FixPostcode { get => _fixPostcode; set => _fixPostcode = value; }
        public bool RemovePunctuation { get => _removePunctuation; set => _removePunctuation = value; }
        public bool RemoveUnionWords { get => _removeUnionWords; set => _removeUnionWords = value; }
        public bool RemoveDuplicateLines { get => _removeDuplicateLines; set => _removeDuplicateLines = value; }
    }
}
