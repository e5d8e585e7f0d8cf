/*
 * Protobuf-serialisable byte wrapper that also serves as its own equality comparer, comparing and
 * hashing by content; Dispose drops the bytes.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using ProtoBuf;

namespace SydaVan.Core.Indexes.Compression
{
    [ProtoContract]
    public partial class lstring : IDisposable, IEqualityComparer<lstring>
    {
        /// <summary>
        /// Tag 1 is what protobuf-net writes on the wire, so changing it stops earlier serialised
        /// data from reading back into this field.
        /// </summary>
        [ProtoMember(1)]
        byte[] data;

        /// <summary>Two lstrings are equal when they hold the same bytes.</summary>
        public bool Equals(lstring x, lstring y)
        {
            if (ReferenceEquals(x, y))
                return true;
            // Two distinct lstrings whose data are both null, as after Dispose, are unequal, while
            // two empty arrays compare equal.
            if (x == null || y == null || x.data == null || y.data == null)
                return false;
            if (x.data.Length != y.data.Length)
                return false;
            for (int i = 0; i < x.data.Length; i++)
                if (x.data[i] != y.data[i])
                    return false;
            return true;
        }

        public int GetHashCode(lstring obj)
        {
            if (obj == null || obj.data == null)
                return 0;
            // For bytes {1,2} the hash is 17*31+1 = 528, then 528*31+2 = 16370; an empty array
            // gives 17, null gives 0, and long inputs wrap in the default unchecked context.
            int hash = 17;
            foreach (byte b in obj.data)
                hash = hash * 31 + b;
            return hash;
        }

        public void Dispose()
        {
            data = null;
        }
    }
}
