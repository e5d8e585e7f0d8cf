/*
 * Holds a settings group with an Active switch, a Guid Id and an Ask flag, shown in the property
 * grid as an expandable node with its own category and description.
 */
using System;
using System.ComponentModel;
using SydaVan.IO;
using SydaVan.IO.Options;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Database;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.Mapping;
using SydaVan.LL.Swift.Options.OutputOptions;
using SydaVan.LL.Swift.Options.Services;
using SydaVan.LL.Swift.Options.UI;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options
{
    /// <summary>
    /// The class names itself as its TypeConverter and derives from ExpandableObjectConverter, so a
    /// PropertyGrid shows its public properties as child rows.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(CIP))]
    [Category("Continuous Improvement Program")]
    [Description("Expand to set continuous improvement program on/off.")]
    public class CIP : ExpandableObjectConverter
    {
        private bool _active;
        private Guid _id;
        private bool _ask;
        public bool Active { get; set; }
        public Guid Id { get; set; }
        public bool Ask { get; set; }
    }
}
