/*
 * Serializable integer interval whose start and end can be set only by this class or its
 * subclasses, plus a read-only count.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

namespace SydaVan.Core.Indexes.Sets
    {
    [Serializable]
    public class Interval
        {
        public int Start { get; protected set; }
        public int End { get; protected set; }
        public int Count { get; }
        }
    }
