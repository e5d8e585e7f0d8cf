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

		private Dictionary<K, MemoryMultiIndex<K, V>.DictionaryItem> Items
		{
			get
			{
				if (this.m_dictionary == null)
					this.m_dictionary = new Dictionary<K, MemoryMultiIndex<K, V>.DictionaryItem>(this.m_comparer ?? EqualityComparer<K>.Default);
				return this.m_dictionary;
			}
		}

		/// <summary>Adds the value to the list of each of the keys.</summary>
		public void AddIndex(K[] keys, V obj)
		{
			foreach (K key in keys)
				this.AddIndex(key, obj);
		}

		public void AddIndex(K key, V obj)
		{
			MemoryMultiIndex<K, V>.DictionaryItem item;
			if (!this.Items.TryGetValue(key, out item))
			{
				item = new MemoryMultiIndex<K, V>.DictionaryItem();
				this.Items.Add(key, item);
			}
			item.Values.Add(obj);
		}

		public void Remove(params K[] keys)
		{
			foreach (K key in keys)
				this.Items.Remove(key);
		}

		/// <summary>Every value of each key that is present, in key order.</summary>
		public List<V> Get(params K[] keys)
		{
			List<V> result = new List<V>();
			foreach (K key in keys)
			{
				MemoryMultiIndex<K, V>.DictionaryItem item;
				if (this.Items.TryGetValue(key, out item))
					result.AddRange(item.Values);
			}
			return result;
		}

		/// <summary>True when any of the keys holds a value.</summary>
		public bool Contains(params K[] keys)
		{
			foreach (K key in keys)
			{
				MemoryMultiIndex<K, V>.DictionaryItem item;
				if (this.Items.TryGetValue(key, out item) && item.Values.Count > 0)
					return true;
			}
			return false;
		}

		/// <summary>The first value of the first key that holds one, else the default.</summary>
		public V GetFirst(params K[] keys)
		{
			foreach (K key in keys)
			{
				MemoryMultiIndex<K, V>.DictionaryItem item;
				if (this.Items.TryGetValue(key, out item) && item.Values.Count > 0)
					return item.Values[0];
			}
			return default(V);
		}

		/// <summary>Marks the index as loaded once its entries are in.</summary>
		public void Commit()
		{
			this.m_loaded = true;
		}
	}
}
