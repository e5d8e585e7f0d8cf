/*
 * Declares IStructuredSet, a contract for integer sets with set algebra, range input and locking,
 * plus a StructuredSetType tag. Also declares Pair, a value pair ordered and compared field by
 * field. Pair caches its default comparers once per closed generic type and uses them for
 * ordering, equality and hashing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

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

        /// <summary>
        /// Runs once per closed Pair type, so every comparison reuses the same default comparer
        /// instances.
        /// </summary>
        static Pair()
        {
            firstComparer = Comparer<TFirst>.Default;
            secondComparer = Comparer<TSecond>.Default;
            firstEqualityComparer = EqualityComparer<TFirst>.Default;
            secondEqualityComparer = EqualityComparer<TSecond>.Default;
        }

        /// <summary>Orders by First, then by Second.</summary>
        public int CompareTo(Pair<TFirst, TSecond> other)
        {
            // Example: comparing (1,"b") with (1,"a") ties on First, so the result comes from
            // comparing "b" with "a" and is positive.
            int result = firstComparer.Compare(this.First, other.First);
            return result != 0 ? result : secondComparer.Compare(this.Second, other.Second);
        }

        public int CompareTo(object obj)
        {
            // Null, or any other type, including a Pair with different type arguments, reaches the
            // ArgumentException.
            if (obj is Pair<TFirst, TSecond>)
                return this.CompareTo((Pair<TFirst, TSecond>)obj);
            throw new ArgumentException("Object is not a Pair of the same types.", nameof(obj));
        }

        public override bool Equals(object obj)
        {
            // Null and boxed values of other types return false rather than throwing.
            if (!(obj is Pair<TFirst, TSecond>))
                return false;
            Pair<TFirst, TSecond> other = (Pair<TFirst, TSecond>)obj;
            return firstEqualityComparer.Equals(this.First, other.First) && secondEqualityComparer.Equals(this.Second, other.Second);
        }

        public override int GetHashCode()
        {
            // Combines the two hashes as h1*31+h2, so (a,b) and (b,a) usually hash differently;
            // overflow wraps in the default unchecked context.
            return firstEqualityComparer.GetHashCode(this.First) * 31 + secondEqualityComparer.GetHashCode(this.Second);
        }
    }
    /// <summary>
    /// Values are Ordered 0, IntervalTree 1 and Other 2.
    /// </summary>
    public enum StructuredSetType
    {
        Ordered = 0,
        IntervalTree,        
        Other,
    }
}
