using System.Collections.Generic;
using SydaVan.Core.Sort;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Orders sortable items by their sort keys (ordinal; a missing key sorts first).
    /// </summary>
    internal class SortHelper : IComparer<ISortable>
    {
        public int Compare(ISortable x, ISortable y)
        {
            return string.CompareOrdinal(x?.Sortkey ?? "", y?.Sortkey ?? "");
        }
    }
}
