/*
 * Holds a project's id, description and client as three strings, each null until set, shown as an
 * expandable grid node.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.OutputOptions
{
    [Serializable]
    [TypeConverter(typeof(Project))]
    [Category("Output")]
    public class Project : ExpandableObjectConverter
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public string Client { get; set; }
    }
}
