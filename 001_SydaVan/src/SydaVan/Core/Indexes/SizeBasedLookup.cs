/*
 * Protobuf-serialisable store of byte data blocks with a size index and a count.
 */
using System.Text;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SydaVan.Core.Indexes
{
	[ProtoBuf.ProtoContract]
	public class SizeBasedLookup
	{
		[ProtoBuf.ProtoContract]
		public class SizeOrderedData
		{
			[ProtoMember(4)]
			public byte[] data
			{
				get;
				set;
			}
		}

		[ProtoBuf.ProtoMember(1)]
		private SizeBasedLookup.SizeOrderedData[] m_data;

		[ProtoBuf.ProtoMember(2)]
		private int[] m_sizeIndex = null;

		[ProtoBuf.ProtoMember(3)]
		private int m_count = 0;

		/// <summary>
		/// Not a ProtoMember, so it is not serialised; the value is UTF8 from the initializer.
		/// </summary>
		private Encoding m_encoding = Encoding.UTF8;
	}
}
