/*
 * Stores a thread priority and a thread count for display in a property grid, with the class as
 * its own expandable converter.
 */
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options
{
    [System.Serializable]
    [TypeConverter(typeof(Threads))]
    [Category("Threading Behaviour")]
    [Description("Expand to set threading behaviour.")]
    public class Threads : ExpandableObjectConverter
    {
        private int _priority;
        /// <summary>
        /// The setter stores any int; the 1 to 4 range in the description is not checked here.
        /// </summary>
        [Description("Set priority to 1, 2, 3 or 4.")]
        public int Priority
        {
            get => _priority;
            set => _priority = value;
        }

        private int _number;
        /// <summary>
        /// Stored as given; this class does not turn 0 into a core count.
        /// </summary>
        [Description("Set to 0 to use same number of threads as there are cores.")]
        public int Number
        {
            get => _number;
            set => _number = value;
        }

    }
}
