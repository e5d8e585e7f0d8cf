/*
 * Holds a 64-bit packed value and a length behind two read-only properties.
 */
using System;

namespace SydaVan.Core.Indexes.Compression
    {
    public class Nibble
        {
        internal ulong packedValue;
        private int length;

        public int Length { get; }
        public ulong Byte { get; }

        }
    }
