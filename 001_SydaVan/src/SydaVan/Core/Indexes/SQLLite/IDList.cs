/*
 * Holds integer IDs as an array together with a list of start and end ranges.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace SydaVan.Core.Indexes.SQLLite
{
	public class IDList
	{
		internal class IdRange
		{
			public int Start
			{
				get;
				set;
			}

			public int End
			{
				get;
				set;
			}
		}

		private int[] m_ids;

		private List<IDList.IdRange> m_ranges = new List<IDList.IdRange>();
	}
}
