/*
 * Two int callback delegates and an EventArgs carrying one public processed count.
 */
namespace SydaVan.LL.SQLite
{
    using System;

    public delegate void ImportedRecord(int recordNumber);

    public delegate void FinishedImporting(int records);

    public class ProgressEventArgs : EventArgs
    {
        public int processed;
    }
}
