/*
 * Interface for an index that maps one key or a key array to values, with removal and lookup by
 * params keys and a separate Commit step.
 */
using System.Collections.Generic;

namespace SydaVan.Core.Indexes
{
    /// <summary>
    /// Interface for a self organising index.
    /// </summary>
    public interface IIndexedResource<K, V>
    {
        void AddIndex(K[] keys, V obj);
        void AddIndex(K key, V obj);

        void Remove(params K[] keys);

        List<V> Get(params K[] keys);
        bool Contains(params K[] keys);
        V GetFirst(params K[] keys);
        void Commit();
    }
}
