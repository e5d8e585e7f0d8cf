/*
 * Groups a Project and a DataFileOptions as an expandable grid node under Inputs and Output, and
 * the class acts as its own TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using SydaVan.IO.Options;

namespace SydaVan.LL.Swift.Options.OutputOptions
{
    [Serializable]
    [TypeConverter(typeof(Output))]
    [Category("Inputs and Output")]
    [Description("Expand to change the output default settings for the application.")]
    public class Output : ExpandableObjectConverter
    {
        public Project Project { get; set; }
        public DataFileOptions OutputOptions { get; set; }
    }
}
