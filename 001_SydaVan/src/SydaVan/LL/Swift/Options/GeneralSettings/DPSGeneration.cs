using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    [Serializable()]
    [Browsable(true)]
    [Description("Expand to change the DPS generation settings for the application.")]
    [TypeConverter(typeof(DPSGeneration))]
    public class DPSGeneration : ExpandableObjectConverter
    {
        /// <summary>
        /// The underscored fields in this class are unused; the auto-properties hold the values.
        /// </summary>
        private bool _strictMatching;
        /// <summary>
        /// Strict matching defines whether the DPS Service should return any formatting fuzzy matches (same number but different format house numbers), and whether
        /// if it cannot find a match using a service alias it will try the standard address of the premises.
        /// </summary>
        public bool StrictMatching { get; set; }

        private String _burstDatabase;
        /// <summary>
        /// The Database that the DPS service should connect to to carry out its geographical assessment.
        /// </summary>
        public String BurstDatabase { get; set; }

        private String _indexPath;
        public String IndexPath { get; set; }

        private int _numThreads;
        /// <summary>
        /// A thread count that is not checked here; zero or a negative value is stored as given.
        /// </summary>
        public int Threads { get; set; }
    }
}
