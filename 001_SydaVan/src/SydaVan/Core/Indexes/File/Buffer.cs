/*
 * Keeps cache state over a record stream, held in items that each cover a range of record IDs.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace SydaVan.Core.Indexes.File
{
	public class Buffer
	{
		public class BufferItem
		{
			public byte[] Buffer;

			public int StartID;

			public int EndID;
		}

		private Buffer.BufferItem[] m_items;

		private int m_itemCount;

		/// <summary>
		/// Static, so Hit and Miss report counts shared by every Buffer even though they are
		/// instance properties.
		/// </summary>
		private static int s_hit = 0;

		private static int s_miss = 0;

		private Stream m_stream;

		private int m_recordLength;

		private int m_recordsPerItem;

		private int m_nextItem;

		private int m_loadPoint;

		public int Hit
		{
			get
			{
				return Buffer.s_hit;
			}
		}

		public int Miss
		{
			get
			{
				return Buffer.s_miss;
			}
		}

		public int LoadPoint
		{
			get
			{
				return this.m_loadPoint;
			}
		}
	}
}
