using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SydaVan.LL.SortMessages
{
    /// <summary>
    /// A plain class, not derived from EventArgs, carrying one match status update: a message and
    /// count, the job ID, the phase with its description, progress, a cancel flag, file index,
    /// number of files, file quantity and file name. Every property can be set by any holder of the
    /// object, and no value is checked.
    /// </summary>
    public class CYSALINMatchStatusChangedEventArgs
    {
        string _message;
        int _count;
        int _jobId;
        string _phaseDescription;
        string _phaseName;
        int _phase;
        int _progress;
        bool _cancelled;
        int _fileIndex;
        int _numberFiles;
        int _fileQty;

        public string Message { get => this._message; set => this._message = value; }
        public int JobId { get => this._jobId; set => this._jobId = value; }
        public int Count { get => this._count; set => this._count = value; }
        public string PhaseDescription { get => this._phaseDescription; set => this._phaseDescription = value; }
        public int Phase { get => this._phase; set => this._phase = value; }
        /// <summary>
        /// An int with no range enforced.
        /// </summary>
        public int Progress { get => this._progress; set => this._progress = value; }
        /// <summary>
        /// Settable by whoever holds the object; this class does not read it.
        /// </summary>
        public bool Cancelled { get => this._cancelled; set => this._cancelled = value; }
        public int FileIndex { get => this._fileIndex; set => this._fileIndex = value; }
        public int NumberFiles { get => this._numberFiles; set => this._numberFiles = value; }
        public int FileQty { get => this._fileQty; set => this._fileQty = value; }
        public string Filename { get; set; }
    }
}
