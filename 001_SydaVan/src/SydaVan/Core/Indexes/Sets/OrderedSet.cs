/*
 * Integer set stored in one List that is sorted and cleared of repeats lazily. Add appends and
 * clears the sorted flag only when a value arrives at or below the current last one. Every reader
 * calls EnsureSorted first, so the cleanup runs once per batch of out-of-order adds. Intersection,
 * Union and SymmetricDifference work through the other set's GetPoints and Contains. Lock and
 * UnLock wrap Monitor on the list for callers that share the set across threads.
 */
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

namespace SydaVan.Core.Indexes.Sets
    {
    public partial class OrderedSet : IEnumerable<int>, IStructuredSet
        {
        private bool sorted;
        private List<int> values;

        public OrderedSet()
            {
            values = new List<int>();
            // An empty list counts as sorted.
            sorted = true;
            }

        public OrderedSet(IEnumerable<int> points) : this()
            {
            // Each point goes through Add, so unsorted or repeated input is cleaned up on the
            // first read.
            foreach (int point in points)
                Add(point);
            }

        /// <summary>
        /// Sorting first matters, because before cleanup, repeated values would still be counted.
        /// </summary>
        public int Count { get { EnsureSorted(); return values.Count; } }

        /// <summary>
        /// Returns the live internal list, not a copy, and changes made through it do not update
        /// the sorted flag.
        /// </summary>
        public List<int> List { get { EnsureSorted(); return values; } }

        /// <summary>The number of runs of consecutive values, e.g. 2 for 1,2,3,7.</summary>
        public int RangeCount
            {
            get
                {
                EnsureSorted();
                int ranges = 0;
                // A run starts at the first value and at each value that is not one more than the
                // previous one. For 4,5,9,10,12 the counter rises at 4, 9 and 12, giving 3. An
                // empty set gives 0.
                for (int i = 0; i < values.Count; i++)
                    if (i == 0 || values[i] != values[i - 1] + 1)
                        ranges++;
                return ranges;
                }
            }

        /// <summary>Sorts and removes repeats after values were added out of order.</summary>
        private void EnsureSorted()
            {
            if (sorted)
                return;
            values.Sort();
            // In-place compaction, where kept marks the end of the unique prefix. For sorted
            // 2,2,5,5,5,8, the values 2,5,8 are copied to positions 0 to 2, kept ends at 3, and
            // RemoveRange drops the last three entries.
            int kept = 0;
            for (int i = 0; i < values.Count; i++)
                if (kept == 0 || values[i] != values[kept - 1])
                    values[kept++] = values[i];
            values.RemoveRange(kept, values.Count - kept);
            // The flag is set only after the list has been both sorted and stripped of repeats.
            sorted = true;
            }

        public StructuredSetType Type()
            {
            return StructuredSetType.Ordered;
            }

        public IStructuredSet Intersection(IStructuredSet otherSet)
            {
            // This set's points arrive ascending and unique, so each result.Add appends a larger
            // value and the result stays flagged sorted.
            OrderedSet result = new OrderedSet();
            foreach (int point in GetPoints())
                if (otherSet.Contains(point))
                    result.Add(point);
            return result;
            }

        public IStructuredSet Union(IStructuredSet otherSet)
            {
            // Starts from this set's points and appends the other set's points. Repeats or
            // out-of-order values clear the result's sorted flag and are removed when it is next
            // read.
            OrderedSet result = new OrderedSet(GetPoints());
            foreach (int point in otherSet.GetPoints())
                result.Add(point);
            return result;
            }

        /// <summary>The values in exactly one of the two sets.</summary>
        public IStructuredSet SymmetricDifference(IStructuredSet otherSet)
            {
            OrderedSet result = new OrderedSet();
            foreach (int point in GetPoints())
                if (!otherSet.Contains(point))
                    result.Add(point);
            // Second pass keeps the other set's points that are missing here. For this set {1,2,3}
            // and other set {2,4}, the first loop gives 1,3 and this one gives 4.
            foreach (int point in otherSet.GetPoints())
                if (!Contains(point))
                    result.Add(point);
            return result;
            }

        public bool Contains(int i)
            {
            EnsureSorted();
            // BinarySearch needs an ascending list, which EnsureSorted provides, and a
            // non-negative index means the value was found.
            return values.BinarySearch(i) >= 0;
            }

        public IEnumerable<int> GetPoints()
            {
            EnsureSorted();
            return values;
            }

        /// <summary>Adds every ID of a range list such as "1-3,7,10-12".</summary>
        public void AddRanges(string ranges)
            {
            // IDSSplit<int> yields each single ID and every ID inside each start-end range, and
            // Add copes with any order or overlap. For example, "5-6,1-2,6" yields 5,6,1,2,6 and
            // reads back as 1,2,5,6.
            foreach (int point in new IDSSplit<int>(ranges))
                Add(point);
            }

        public void Add(int t)
            {
            // Only a value at or below the current last one can break the order or repeat a value.
            // With 3,8 in the set, adding 9 keeps the flag, while adding 8 or 5 clears it.
            if (sorted && values.Count > 0 && t <= values[values.Count - 1])
                sorted = false;
            values.Add(t);
            }

        /// <summary>Takes the set's lock, so one thread at a time works on it until UnLock.</summary>
        public void Lock()
            {
            // The lock is held on the values list by the calling thread. Each Lock needs a
            // matching UnLock on the same thread, because Monitor.Exit throws for a thread that
            // does not own the lock.
            System.Threading.Monitor.Enter(values);
            }

        public void UnLock()
            {
            System.Threading.Monitor.Exit(values);
            }

        public IEnumerator<int> GetEnumerator()
            {
            // Enumerates the live list, so an Add during the loop changes the list and makes the
            // List enumerator throw.
            return GetPoints().GetEnumerator();
            }

        IEnumerator IEnumerable.GetEnumerator()
            {
            return GetEnumerator();
            }
        }
    }
