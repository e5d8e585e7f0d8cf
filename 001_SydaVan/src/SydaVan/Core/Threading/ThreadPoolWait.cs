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
