/*
 * Holds column names in a public array, which is null until assigned.
 */
namespace SydaVan.Core.Sort
{
    public class SortableHeader
    {
        public string[] ColumnNames;
    }
}
