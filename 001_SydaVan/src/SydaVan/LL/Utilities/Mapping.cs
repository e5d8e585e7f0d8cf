/*
 * Wraps a list of integers exposed as Maps; the list is null until assigned.
 */
using SydaVan.LL.Swift;
using SydaVan.LL.Utilities;
using System.Collections.Generic;

namespace SydaVan.LL.Utilities
{
    public class Mapping
    {
        List<int> _columnList;

        public List<int> Maps { get => _columnList; set => _columnList = value; }
    }
}
