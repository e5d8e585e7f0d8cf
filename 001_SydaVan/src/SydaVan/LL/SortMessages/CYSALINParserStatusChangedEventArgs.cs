/*
 * Extends the general status args with per-file details for a run: file name, file quantity, the
 * index of the current file and the number of files. Phase, progress, the cancel flag and total
 * records come from the base class.
 */
namespace SydaVan.LL.SortMessages
{
    public class CYSALINParserStatusChangedEventArgs : CYSALINStatusChangedEventArgs
    {
 
        private string mFileName;
        private int mFileQty;
    
        private int mFileIndex;
        private int mNumberFiles;
        private bool mCancelled;

        
        public int FileQty { get => mFileQty; set => mFileQty = value; }
        public string FileName { get => mFileName; set => mFileName = value; }
        
        public int FileIndex { get => mFileIndex; set => mFileIndex = value; }
        public int NumberFiles { get => mNumberFiles; set => mNumberFiles = value; }
    }
}
