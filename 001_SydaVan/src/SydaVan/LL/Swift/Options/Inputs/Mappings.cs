/*
 * Holds a list of MapList objects, starting empty, with an indexer that passes straight to the
 * list. The class is its own expandable converter, so a property grid can open each mapping set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [Serializable]
    [TypeConverter(typeof(Mappings))]
    [Category("Input")]
    [Description("Expand to change the default input file mappings for the application.")]
    [Browsable(true)]
    public class Mappings : ExpandableObjectConverter
    {
        private List<MapList> _files = new List<MapList>();
        public List<MapList> Files
        {
            get => _files;
            set => _files = value;
        }

        public MapList this[int index]
        {
            get => _files[index];
            set => _files[index] = value;
        }
    }
}
