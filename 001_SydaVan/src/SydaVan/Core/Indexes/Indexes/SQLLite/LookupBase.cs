/*
 * Base class for SQLite lookups that build an index from a source file and hold a lookup command
 * and a connection until they are disposed.
 */
using System;
using System.Data.SQLite;

namespace SydaVan.Core.Indexes.Indexes.SQLLite
{
	public abstract class LookupBase<T> : System.IDisposable where T : LookupBaseItem, new()
	{
		protected string m_db = null;

		protected SQLiteCommand m_LUP = null;

		protected object thisLock = new object();

		protected SQLiteConnection m_conn;

		protected SydaVan.Core.Indexes.SQLLite.ImportInfo m_importInfo = new SydaVan.Core.Indexes.SQLLite.ImportInfo();

		public SydaVan.Core.Indexes.SQLLite.ImportInfo ImportInfo
		{
			get
			{
				return this.m_importInfo;
			}
		}

		public abstract void CreateIndex(string sourcefilename, string outfilename, string pwd = null);

		/// <summary>Releases the lookup command and closes the connection.</summary>
		public void Dispose()
		{
			// Releases while holding thisLock, disposing the command before the connection; both
			// are set to null, so a repeat call finds nothing to release.
			lock (thisLock)
			{
				m_LUP?.Dispose();
				m_LUP = null;
				m_conn?.Dispose();
				m_conn = null;
			}
		}
	}
}
