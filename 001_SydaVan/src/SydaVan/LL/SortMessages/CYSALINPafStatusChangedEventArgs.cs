/*
 * Carries one progress report for a job: job id, count, phase number and description, progress,
 * sort index, file index and number of files, a cancel flag and a message. Every member is a plain
 * get/set with no checks. Unlike its sibling classes, it does not derive from EventArgs.
 */
using System;

namespace SydaVan.LL.SortMessages
{

    public class CYSALINPafStatusChangedEventArgs
    {
        private string mPhaseDescription;
        private int mJobId;
        private int mCount;
        private string mMessage;
        private int mPhase;
        private int mProgress;
        private int mSortIndex;
        private bool mCancelled;
        private int mFileIndex;
        private int mNumberFiles;

        public string Message { get; set; }
        public int JobId { get => mJobId; set => mJobId = value; }
        public int Count { get => mCount; set => mCount = value; }
        public string PhaseDescription { get => mPhaseDescription; set => mPhaseDescription = value; }
        public int Phase { get => mPhase; set => mPhase = value; }
        public int Progress { get => mProgress; set => mProgress = value; }
        public int SortIndex { get => mSortIndex; set => mSortIndex = value; }
        /// <summary>
        /// Only a flag carried with the report; this class takes no action when it is set.
        /// </summary>
        public bool Cancelled { get => mCancelled; set => mCancelled = value; }
        public int FileIndex { get => mFileIndex; set => mFileIndex = value; }
        public int NumberFiles { get => mNumberFiles; set => mNumberFiles = value; }
    }
}
