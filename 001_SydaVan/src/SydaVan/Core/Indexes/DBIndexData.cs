/*
 * Holds one index record's keys, id and values; Value gives the first value, or the type's default
 * when the list is empty.
 */
using System.Collections.Generic;

namespace SydaVan.Core.Indexes
{
	public class DBIndexData<TID, TValue>
	{
		public List<TValue> Values = new List<TValue>();

		public string PrimaryKey;

		public string SecondaryKey;

		public TID ID;

		public TValue Value
		{
			get
			{
				if (this.Values.Count != 0)
				{
					return this.Values[0];
				}
				return default(TValue);
			}
		}
	}
}
