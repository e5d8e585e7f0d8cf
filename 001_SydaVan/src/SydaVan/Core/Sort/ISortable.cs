/*
 * Exposes a readable and writable string key named Sortkey on any implementing type.
 */
namespace SydaVan.Core.Sort
{
    public interface ISortable
    {
        string Sortkey { get; set; }
    }
}
