/*
 * Holds three settings: an Active flag, an Id Guid that is Guid.Empty until set, and an Ask flag.
 * The class is its own ExpandableObjectConverter, so a property grid shows these as child rows
 * under its category.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options
{
    [Serializable]
    [TypeConverter(typeof(CIP))]
    [Category("Continuous Improvement Program")]
    [Description("Expand to set continuous improvement program on/off.")]
    public class CIP : ExpandableObjectConverter
    {
        private bool _active;
        public bool Active
        {
            get => _active;
            set => _active = value;
        }

        private Guid _id;
        public Guid Id
        {
            get => _id;
            set => _id = value;
        }

        private bool _ask;
        public bool Ask
        {
            get => _ask;
            set => _ask = value;
        }
    }
}
