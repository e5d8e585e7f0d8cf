using System;
using System.Collections.Generic;

namespace SydaVan.Core.Indexes
{
	/// <summary>
	/// protobuf fields 13 to 15 must keep their numbers. Table, database and password are not
	/// serialised.
	/// </summary>
	[ProtoBuf.ProtoContract]
	public class MemorySingleIndex<K, V> : IIndexedResource<K, V>, IDisposable
	{
		[ProtoBuf.ProtoMember(13)]
		protected Dictionary<K, V> m_DictValues = null;

		protected string m_table = null;

		protected string m_db = null;

		protected string m_dbPwd = null;

		[ProtoBuf.ProtoMember(14)]
		protected string m_idField = null;

		protected IEqualityComparer<K> m_comparer = null;

		[ProtoBuf.ProtoMember(15)]
		protected string[] m_valueField = null;

		/// <summary>
		/// This auto-property is separate from m_DictValues, the field that is serialised.
		/// </summary>
		public Dictionary<K, V> DictValues
		{
			get;
			set;
		}
	}
}
