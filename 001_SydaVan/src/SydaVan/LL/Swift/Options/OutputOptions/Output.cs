/*
 * Groups a job's output settings: the project details and the output data file options, both null
 * until set. The class is its own expandable converter, so a property grid can open both.
 */
using SydaVan.IO.Options;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.OutputOptions
{
    [Serializable]
    [TypeConverter(typeof(Output))]
    [Category("Inputs and Output")]
    [Description("Expand to change the output default settings for the application.")]
    public class Output : ExpandableObjectConverter
    {
        private Project _project;
        public Project Project { get => _project; set => _project = value; }

        private DataFileOptions _outputOptions;
        public DataFileOptions OutputOptions
        {
            get => _outputOptions;
            set => _outputOptions = value;
        }
    }
}
