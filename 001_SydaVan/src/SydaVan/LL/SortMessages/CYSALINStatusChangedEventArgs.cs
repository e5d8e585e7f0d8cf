using System;

namespace SydaVan.LL.SortMessages
{
  
    /// <summary>
    /// Base status report for a run, holding a phase number and description, progress, a sort
    /// index, a cancel flag and a record total, all plain values with no checks.
    /// </summary>
    public class CYSALINStatusChangedEventArgs : EventArgs
    {
        private string mPhaseDescription;
        private int mPhase;
        private int mProgress;
        private int mSortIndex;
        private bool mCancelled;
        private long mTotalRecords;
       

        public string PhaseDescription { get => mPhaseDescription; set => mPhaseDescription = value; }
        public int Phase { get => mPhase; set => mPhase = value; }
        public int Progress { get => mProgress; set => mProgress = value; }
        public int SortIndex { get => mSortIndex; set => mSortIndex = value; }
        public bool Cancelled { get => mCancelled; set => mCancelled = value; }
        /// <summary>
        /// A long, unlike the int progress values, so record totals past int.MaxValue still fit.
        /// </summary>
        public long TotalRecords { get => mTotalRecords; set => mTotalRecords = value; }
    }
}
