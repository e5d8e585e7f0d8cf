using System;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Arguments of the Added, Allocating and ReadItem events: the item concerned (null for a
    /// whole stage) and the running count.
    /// </summary>
    public class USEEventArgs : EventArgs
    {
        public USEEventArgs(IUSEable item, int count)
        {
            Item = item;
            Count = count;
        }

        public IUSEable Item { get; }

        public int Count { get; }
    }
}
