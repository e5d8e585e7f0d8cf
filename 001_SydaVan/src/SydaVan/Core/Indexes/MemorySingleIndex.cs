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
		/// The values by key, backed by m_DictValues, the field that is serialised.
		/// </summary>
		public Dictionary<K, V> DictValues
		{
			get
			{
				return this.m_DictValues;
			}
			set
			{
				this.m_DictValues = value;
			}
		}

		private Dictionary<K, V> Values
		{
			get
			{
				if (this.m_DictValues == null)
					this.m_DictValues = new Dictionary<K, V>(this.m_comparer ?? EqualityComparer<K>.Default);
				return this.m_DictValues;
			}
		}

		/// <summary>Indexes the value under each of the keys; a key already present takes the new value.</summary>
		public void AddIndex(K[] keys, V obj)
		{
			foreach (K key in keys)
				this.AddIndex(key, obj);
		}

		public void AddIndex(K key, V obj)
		{
			this.Values[key] = obj;
		}

		public void Remove(params K[] keys)
		{
			foreach (K key in keys)
				this.Values.Remove(key);
		}

		/// <summary>The value of each key that is present, in key order.</summary>
		public List<V> Get(params K[] keys)
		{
			List<V> result = new List<V>();
			foreach (K key in keys)
			{
				V value;
				if (this.Values.TryGetValue(key, out value))
					result.Add(value);
			}
			return result;
		}

		/// <summary>True when any of the keys is present.</summary>
		public bool Contains(params K[] keys)
		{
			foreach (K key in keys)
				if (this.Values.ContainsKey(key))
					return true;
			return false;
		}

		/// <summary>The value of the first key that is present, else the default.</summary>
		public V GetFirst(params K[] keys)
		{
			foreach (K key in keys)
			{
				V value;
				if (this.Values.TryGetValue(key, out value))
					return value;
			}
			return default(V);
		}

		/// <summary>Entries take effect as they are added, so nothing is pending here.</summary>
		public void Commit()
		{
		}

		public void Dispose()
		{
			this.m_DictValues?.Clear();
			this.m_DictValues = null;
		}
	}
}
