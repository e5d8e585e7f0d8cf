using System.Collections.Generic;
using System.Collections;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

namespace SydaVan.Core.Indexes.Sets
    {
    public partial class OrderedSet : IEnumerable<int>, IStructuredSet
        {
        /// <summary>
        /// The sorted flag sits beside the values list; the properties are get-only, so callers
        /// cannot set the set's contents through them.
        /// </summary>
        private bool sorted;
        private List<int> values;
        public int Count { get; }

        public List<int> List { get; }

        public int RangeCount { get; }
        }
    }
