/*
 * Protobuf-serialisable record of an address's numeric keys, with nullable thoroughfare fields,
 * ordered by SID against ints or other maps.
 */
using System;
using SydaVan.Core.Indexes.Sets;
using ProtoBuf;

namespace SydaVan.Core.PAF.Indexes
{
    [ProtoContract]
    public partial struct AddressMap : IComparable<int>, IComparable			 
    {
        /// <summary>
        /// Tags 1 to 9 identify the fields in serialised data, so renumbering them breaks reading
        /// data written earlier.
        /// </summary>
        [ProtoMember(1)]
        public int SID;
        [ProtoMember(2)]
        public int FID;
        [ProtoMember(3)]
        public short OutcodeID;
        [ProtoMember(4)]
        public short IncodeID;
        [ProtoMember(5)]
        public int LocalityKey;
        /// <summary>
        /// Nullable, so a map can lack thoroughfare values, unlike the non-nullable keys above.
        /// </summary>
        [ProtoMember(6)]
        public Int32? TFareID;          
        [ProtoMember(7)]
        public byte? TFareDescID;          
        [ProtoMember(8)]
        public Int32? DepTFareID;          
        [ProtoMember(9)]
        public byte? DepTFareDescID;          

        /// <summary>Orders a map against an address ID by its SID, so sorted maps can be searched by ID.</summary>
        public int CompareTo(int other)
        {
            return this.SID.CompareTo(other);
        }

        public int CompareTo(object obj)
        {
            // A boxed int 7 compared against SID 5 returns a negative result; null or any other
            // type reaches the ArgumentException.
            if (obj is int)
                return this.CompareTo((int)obj);
            if (obj is AddressMap)
                return this.CompareTo(((AddressMap)obj).SID);
            throw new ArgumentException("Object is neither an AddressMap nor an int.", nameof(obj));
        }
    }
}
