using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SydaVan.Core.Sort
{
    /// <summary>
    /// Holds sortable items in the order they were added until Sort orders them (stable: items
    /// with equal keys keep their input order).
    /// </summary>
    public class Sorter<T> : IEnumerable<T> where T : ISortable
    {
        private List<T> items = new List<T>();

        public int Count => items.Count;

        public void Add(T item) => items.Add(item);

        public void Clear() => items.Clear();

        public void Sort(IComparer<ISortable> comparer)
        {
            items = items.OrderBy(i => (ISortable)i, comparer).ToList();
        }

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
