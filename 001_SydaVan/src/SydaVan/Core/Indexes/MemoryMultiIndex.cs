using System.Collections.Generic;

namespace SydaVan.Core.Indexes
{
	/// <summary>
	/// Maps each key to a list of values, so a key can hold several values. It also holds secondary
	/// indexes on primary and secondary string keys.
	/// </summary>
	public class MemoryMultiIndex<K, V> : IIndexedResource<K, V>
	{
		/// <summary>
		/// protobuf contract; field number 1 must not change, or existing serialised data will no
		/// longer read.
		/// </summary>
		[ProtoBuf.ProtoContract]
		public class DictionaryItem
		{
			[ProtoBuf.ProtoMember(1)]
			public List<V> Values = new List<V>();
		}

		private Dictionary<K, MemoryMultiIndex<K, V>.DictionaryItem> m_dictionary;

		private string m_table = null;

		private string m_db = null;

		private string m_dbPwd = null;

		private bool m_loaded = false;

		private string m_idField = null;

		private IEqualityComparer<K> m_comparer = null;

		private string[] m_valueField;

		protected internal MemoryMultiIndex<string, V> m_DictPriKey;

		protected internal MemoryMultiIndex<string, V> m_DictSecKey;

		public Dictionary<K, MemoryMultiIndex<K, V>.DictionaryItem> Dictionary
		{
			get
			{
				return this.m_dictionary;
			}
		}
	}
}
