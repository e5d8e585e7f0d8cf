/*
 * Declares the payloads that carry progress reports. The base status type holds a phase, progress,
 * sort index, cancel flag and record total. The parser variant adds a file name, a quantity and a
 * file position, and the warning type carries one string. A separate Paf status type declares its
 * own phase fields plus a message, job id and count.
 */
using System;

namespace SydaVan.LL.SortMessages
{
    /// <summary>
    /// This type stands alone instead of deriving from CYSALINStatusChangedEventArgs, so it
    /// declares its phase fields again and has no TotalRecords.
    /// </summary>
    public class CYSALINPafStatusChangedEventArgs
    {
        public string Message { get; set; }
        public int JobId { get; set; }
        public int Count { get; set; }
        public string PhaseDescription { get; set; }
        public int Phase { get; set; }
        public int Progress { get; set; }
        public int SortIndex { get; set; }
        public bool Cancelled { get; set; }
        public int FileIndex { get; set; }
        public int NumberFiles { get; set; }
    }




    /// <summary>
    /// It inherits the phase, progress, sort index, cancel and TotalRecords fields, so one event
    /// carries both the overall counts and FileIndex of NumberFiles.
    /// </summary>
    public class CYSALINParserStatusChangedEventArgs : CYSALINStatusChangedEventArgs
    {
        public int FileQty { get; set; }
        public string FileName { get; set; }
        public int FileIndex { get; set; }
        public int NumberFiles { get; set; }
    }

    public class CYSALINStatusChangedEventArgs : EventArgs
    {
        public string PhaseDescription { get; set; }
        public int Phase { get; set; }
        public int Progress { get; set; }
        public int SortIndex { get; set; }
        public bool Cancelled { get; set; }
        public long TotalRecords { get; set; }
    }
    public class CYSALINWarningEventArgs : EventArgs
    {
        public string Str { get; set; }
    }


}
