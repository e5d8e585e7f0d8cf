using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    /// <summary>
    /// Report counts for cleansed addresses; every value is a settable int with no check on its
    /// range.
    /// </summary>
    [Serializable()]
    [Browsable(true)]
    [Description("Expand to change the example data settings for cleaned addresses.")]
    [TypeConverter(typeof(Cleanse))]
    public class Cleanse : ExpandableObjectConverter
    {
        /// <summary>
        /// This backing field is never read, because the public property is an auto-property; the
        /// same holds for each underscored field in this class.
        /// </summary>
        private int _overseas;
        /// <summary>
        /// The number of items in the report that were discounted from production due to being classified as overseas.
        /// </summary>
        public int Overseas { get; set; }

        private int _unionWords;
        /// <summary>
        /// The number of items that have had words of union added to the Units in Premises and/or Building Name fields.
        /// </summary>
        public int UnionWords { get; set; }

        private int _duplicates;
        /// <summary>
        /// The number of duplicate items discounted from the output data.
        /// </summary>
        public int Duplicates { get; set; }

        private int _pcFormatted;
        /// <summary>
        /// The number of items whose original postcode was not properly formatted.
        /// </summary>
        public int PcFormatted { get; set; }

        private int _pcIsolated;
        /// <summary>
        /// The number of items whose postcode was not present before service processing.
        /// </summary>
        public int PcIsolated { get; set; }

        private int _punctuation;
        /// <summary>
        /// The number of items whose punctuation was modified.
        /// </summary>
        public int Punctuation { get; set; }
    }
}
