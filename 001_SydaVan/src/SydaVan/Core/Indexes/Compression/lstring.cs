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
        /// Only data is serialised, as protobuf field 1, so keep that number.
        /// </summary>
        [ProtoMember(1)]
        byte[] data;
    }
}
