/*
 * Holds the state for reading a SQLite table: connection, open flag and data reader.
 */
using System.Data.SQLite;

namespace SydaVan.Core.Indexes
{
	public class DBRecords<TID, TValue>
	{
		private bool m_isOpen;

		private string m_db;

		private string m_table;

		private SQLiteConnection m_conn;

		public SQLiteDataReader Reader;
	}
}
