/*
 * Base class for SQLite-backed indexes. It keeps named commands paired with set types, caches of
 * structured sets and their IDs, a result limit and a record-count notification event. Its
 * connection comes from the owning Engine, and event handlers are added and removed without locks.
 */
using SydaVan.Core.Indexes.Sets;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Threading;

namespace SydaVan.Core.Indexes.SQLLite
{
	public abstract class IndexBase
	{
		/// <summary>
		/// Pairs a SQL command with the kind of structured set its results go into.
		/// </summary>
		public struct CommandAndSet
		{
			public SQLiteCommand Command;

			public StructuredSetType SetType;
		}

		/// <summary>
		/// Groups set caches, their IDs and a pending command, mirroring the m_dictSets and
		/// m_dictIDS fields below.
		/// </summary>
		internal class IndexState
		{
			internal Dictionary<string, IStructuredSet> Sets = new Dictionary<string, IStructuredSet>();

			internal Dictionary<string, string> SetIds = new Dictionary<string, string>();

			internal SQLiteCommand PendingCommand;
		}

		public delegate void RecordNotificationHandler(string Table, int count);

		protected Dictionary<string, IndexBase.CommandAndSet> m_Commands = new Dictionary<string, IndexBase.CommandAndSet>();

		protected Engine m_engine = null;

		protected bool m_useCompression = false;

		protected bool m_useObfuscation = false;

		protected object thisLock = new object();

		protected Dictionary<string, IStructuredSet> m_dictSets = new Dictionary<string, IStructuredSet>();

		protected Dictionary<string, string> m_dictIDS = new Dictionary<string, string>();

		protected int m_maxResults = 0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IndexBase.RecordNotificationHandler m_recordNotificationHandler = null;

		public event IndexBase.RecordNotificationHandler recordNotificationHandler
		{
			add
			{
				IndexBase.RecordNotificationHandler recordNotificationHandler = this.m_recordNotificationHandler;
				IndexBase.RecordNotificationHandler recordNotificationHandler2;
				do
				{
					recordNotificationHandler2 = recordNotificationHandler;
					// Lock-free add: read the current delegate, build the combined one, and swap
					// it in only if the field still holds what was read. If another thread changed
					// it in the meantime, CompareExchange returns the newer value and the loop
					// retries with it.
					recordNotificationHandler = Interlocked.CompareExchange<IndexBase.RecordNotificationHandler>(ref this.m_recordNotificationHandler, (IndexBase.RecordNotificationHandler)Delegate.Combine(recordNotificationHandler2, value), recordNotificationHandler);
				}
				while (recordNotificationHandler != recordNotificationHandler2);
			}
			remove
			{
				IndexBase.RecordNotificationHandler recordNotificationHandler = this.m_recordNotificationHandler;
				IndexBase.RecordNotificationHandler recordNotificationHandler2;
				do
				{
					recordNotificationHandler2 = recordNotificationHandler;
					// Same loop with Delegate.Remove; removing a handler that was never added
					// leaves the delegate unchanged.
					recordNotificationHandler = Interlocked.CompareExchange<IndexBase.RecordNotificationHandler>(ref this.m_recordNotificationHandler, (IndexBase.RecordNotificationHandler)Delegate.Remove(recordNotificationHandler2, value), recordNotificationHandler);
				}
				while (recordNotificationHandler != recordNotificationHandler2);
			}
		}

		public int MaxResults
		{
			get
			{
				return this.m_maxResults;
			}
			set
			{
				this.m_maxResults = value;
			}
		}

		public SQLiteConnection Connection
		{
			get
			{
				// Reads through m_engine, which starts null, so an engine must be assigned before
				// this property is used.
				return this.m_engine.Connection;
			}
		}
	}
}
