/*
 * Holds threading settings, a priority and a thread count, as an expandable grid node.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options
{
    [Serializable]
    [TypeConverter(typeof(Threads))]
    [Category("Threading Behaviour")]
    [Description("Expand to set threading behaviour.")]
    public class Threads : ExpandableObjectConverter
    {
        private int _priority;
        private int _number;

        /// <summary>
        /// An unset int is 0, which falls outside the 1 to 4 range that the description asks for.
        /// </summary>
        [Description("Set priority to 1, 2, 3 or 4.")]
        public int Priority { get; set; }
        /// <summary>
        /// An unset int is 0, which is the value the description ties to one thread per core.
        /// </summary>
        [Description("Set to 0 to use same number of threads as there are cores.")]
        public int Number { get; set; }
    }
}
