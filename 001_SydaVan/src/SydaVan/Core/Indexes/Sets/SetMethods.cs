using System;
using System.Collections.Generic;
using SydaVan.Core.LogServices;
using Kent.Boogaart.HelperTrinity.Extensions;
using Kent.Boogaart.HelperTrinity.Collections;
using ProtoBuf;
using Kent.Boogaart.HelperTrinity;

namespace SydaVan.Core.Indexes.Sets
{
    public interface IStructuredSet
    {
        StructuredSetType Type();
        IStructuredSet Intersection(IStructuredSet otherSet);
        IStructuredSet Union(IStructuredSet otherSet);

        IStructuredSet SymmetricDifference(IStructuredSet otherSet);

        bool Contains(int i);
        IEnumerable<int> GetPoints();

        void AddRanges(string ranges);
        void Add(int t);
    
        void Lock();
        void UnLock();
        int RangeCount { get; }
        string ToString();
    }
    [Serializable]
    public partial struct Pair<TFirst, TSecond> : IComparable, IComparable<Pair<TFirst, TSecond>>
    {
        /// <summary>
        /// Static readonly, so each closed Pair&lt;TFirst, TSecond&gt; type has its own comparers,
        /// set once. As a mutable struct with public fields, assignment copies it, so changing
        /// First on a copy leaves the original alone.
        /// </summary>
        private static readonly IComparer<TFirst> firstComparer;
        private static readonly IComparer<TSecond> secondComparer;
        private static readonly IEqualityComparer<TFirst> firstEqualityComparer;
        private static readonly IEqualityComparer<TSecond> secondEqualityComparer;
        /// <summary>
        /// The first component of this <see cref="Pair{TFirst, TSecond}"/>.
        /// </summary>
        public TFirst First;
        /// <summary>
        /// The second component of this <see cref="Pair{TFirst, TSecond}"/>.
        /// </summary>
        public TSecond Second;
    }
    /// <summary>
    /// Ordered is 0, the value of an unset StructuredSetType.
    /// </summary>
    public enum StructuredSetType
    {
        Ordered = 0,
        IntervalTree,        
        Other,
    }
}
