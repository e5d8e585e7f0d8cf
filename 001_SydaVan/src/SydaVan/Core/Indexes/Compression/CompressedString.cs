/*
 * Holds a string together with a byte array and a length, exposed through two read-only
 * properties.
 */
using System;

namespace SydaVan.Core.Indexes.Compression
    {
    public class CompressedString
        {
        private byte[] compressedValues;
        private int length;
        private string text;

        public byte[] CompressedValues { get; }
        public string String { get; }
        }
    }
