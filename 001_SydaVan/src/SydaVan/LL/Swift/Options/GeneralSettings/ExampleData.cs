using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    /// <summary>
    /// Holds the report example settings; the private fields are unused beside the auto-properties.
    /// </summary>
    [Serializable()]
    [Browsable(true)]
    [Description("Expand to change the example data settings for the application's reports.")]
    [TypeConverter(typeof(ExampleData))]
    public class ExampleData:ExpandableObjectConverter
    {
        private int _defaultDPS;
        private int _outputAddress;
        private Cleanse _cleanse;

        /// <summary>
        /// The DPS format used in the report.
        /// </summary>
        public int DefaultDPS { get; set; }

        public int OutputAddress { get; set; }

        /// <summary>
        /// A report on how the service cleaned the items presented.
        /// </summary>
        public Cleanse Cleanse { get; set; }
    }
}
