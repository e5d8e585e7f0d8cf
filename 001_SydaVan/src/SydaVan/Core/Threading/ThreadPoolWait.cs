using System;
using System.Threading;

namespace SydaVan.Core.Threading
{
    /// <summary>
    /// Helper class to allow a wait until all queued workitems of a threadpool are finished.
    /// </summary>
    public partial class ThreadPoolWait : IDisposable
    {
        /// <summary>
        /// Count of queued items not yet finished, exposed read-only through RemainingWorkItems.
        /// </summary>
        private int _remainingWorkItems;
        private int _threadCount;
        /// <summary>
        /// A manual-reset event stays signalled for every waiter until it is reset.
        /// </summary>
        private ManualResetEvent _doneEvent;

        public int RemainingWorkItems { get => this._remainingWorkItems; }

        public ThreadPoolWait()
        {
            _doneEvent = new ManualResetEvent(true);
        }

        /// <summary>Queues a callback on the thread pool and counts it until it has run.</summary>
        public void QueueUserWorkItem(WaitCallback callback)
        {
            QueueUserWorkItem(callback, null);
        }

        public void QueueUserWorkItem(WaitCallback callback, object state)
        {
            lock (_doneEvent)
            {
                if (_remainingWorkItems++ == 0)
                    _doneEvent.Reset();
            }
            ThreadPool.QueueUserWorkItem(HandleWorkItem, new WorkItem { Callback = callback, State = state });
        }

        private void HandleWorkItem(object o)
        {
            WorkItem item = (WorkItem)o;
            try
            {
                Interlocked.Increment(ref _threadCount);
                item.Callback(item.State);
            }
            finally
            {
                Interlocked.Decrement(ref _threadCount);
                lock (_doneEvent)
                {
                    if (--_remainingWorkItems == 0)
                        _doneEvent.Set();
                }
            }
        }

        /// <summary>Waits until every queued item has finished.</summary>
        public bool WaitOne()
        {
            return WaitOne(Timeout.Infinite);
        }

        /// <summary>Waits until every queued item has finished or the time runs out; false on a timeout.</summary>
        public bool WaitOne(int millisecondsTimeout)
        {
            return _doneEvent.WaitOne(millisecondsTimeout, false);
        }

        public void Dispose()
        {
            _doneEvent.Close();
        }

        /// <summary>
        /// Pairs a callback with the state object handed to it when the item runs.
        /// </summary>
        internal class WorkItem
        {
            public WaitCallback Callback;
            public object State;
        }
    }
}
