/*
 * Index base variant that holds a single command, a parameter array and one structured set, and
 * keeps its own notification handler list.
 */
using SydaVan.Core.Indexes.Sets;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Threading;

namespace SydaVan.Core.Indexes.SQLLite
{
	public abstract class IndexBaseTiny : IndexBase
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IndexBase.RecordNotificationHandler m_tinyRecordNotificationHandler = null;

		private IndexBase.CommandAndSet m_command;

		private object[] m_parameters;

		private IStructuredSet m_set;

		/// <summary>
		/// Declared new, so it hides the base event: handlers added through an IndexBaseTiny
		/// reference go to m_tinyRecordNotificationHandler, while those added through an IndexBase
		/// reference go to the base field.
		/// </summary>
		public new event IndexBase.RecordNotificationHandler recordNotificationHandler
		{
			add
			{
				IndexBase.RecordNotificationHandler recordNotificationHandler = this.m_tinyRecordNotificationHandler;
				IndexBase.RecordNotificationHandler recordNotificationHandler2;
				do
				{
					recordNotificationHandler2 = recordNotificationHandler;
					// Same compare-and-swap retry loop as the base event, run against this class's
					// own field.
					recordNotificationHandler = Interlocked.CompareExchange<IndexBase.RecordNotificationHandler>(ref this.m_tinyRecordNotificationHandler, (IndexBase.RecordNotificationHandler)Delegate.Combine(recordNotificationHandler2, value), recordNotificationHandler);
				}
				while (recordNotificationHandler != recordNotificationHandler2);
			}
			remove
			{
				IndexBase.RecordNotificationHandler recordNotificationHandler = this.m_tinyRecordNotificationHandler;
				IndexBase.RecordNotificationHandler recordNotificationHandler2;
				do
				{
					recordNotificationHandler2 = recordNotificationHandler;
					recordNotificationHandler = Interlocked.CompareExchange<IndexBase.RecordNotificationHandler>(ref this.m_tinyRecordNotificationHandler, (IndexBase.RecordNotificationHandler)Delegate.Remove(recordNotificationHandler2, value), recordNotificationHandler);
				}
				while (recordNotificationHandler != recordNotificationHandler2);
			}
		}
	}
}
