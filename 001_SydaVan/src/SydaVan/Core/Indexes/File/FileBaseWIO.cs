/*
 * Abstract base for record files that a subclass builds from a source database into a destination
 * path and then reads back by integer key as FileItem records. It keeps the handles a subclass may
 * read through: a Stream, a memory-mapped file and a WinFileIO handle, along with record lengths,
 * byte buffers and a progress delegate. Dispose nulls each handle after closing it, so a second
 * call finds both fields null and does nothing. FileItem is the base for records that write
 * themselves to a BinaryWriter and report a long.
 */
using System;
using System.IO;
using Win32FileIO;
using System.Threading;
using System.Runtime.CompilerServices;
using System.IO.MemoryMappedFiles;

namespace SydaVan.Core.Indexes.File
    {
    #region Fields
    public abstract partial class FileBaseWIO : IDisposable
        {
        protected int m_recordLength;
        /// <summary>
        /// Compile-time constant of 19 bytes, the same for every subclass.
        /// </summary>
        protected const int m_headerLength = 19;
        protected bool m_memoryMapped;
        protected string m_mapName;
        protected byte[] ByteBuf;
        protected bool m_useWinFileHandling;
        protected bool m_preloadAll;
        protected string m_destPath;

        protected WinFileIO m_io;
        protected Stream m_stream;
        private string sourcePath;
        public long Count { get; set; }
        #region Delegate Updates
        /// <summary>
        /// Progress callback signature that takes a message and a record number.
        /// </summary>
        public delegate void Update(string msg, int record);

        protected Update m_updateMethod;
        #endregion

        protected MemoryMappedFile m_mmFile;

        #endregion

        #region Abstract Methods
        public abstract FileStream CreateFile(string sourceDB, string destPath, string password);
        public abstract FileItem Get(int key);

        #endregion

        #region Lock
        /// <summary>
        /// Static, so a single lock object is shared by every instance of every subclass, not one
        /// per file.
        /// </summary>
        protected static object thisLock = new object();
        #endregion

        #region Stuff
        internal byte[] readBuffer;
        #endregion


        public string Edition { get; set; }


        protected int m_activeRecordLength;
        protected Buffer m_buff;

        /// <summary>Closes the record stream and the memory map.</summary>
        public void Dispose()
        {
            m_stream?.Dispose();
            // Clearing the field makes the null-conditional call above skip it on any later
            // Dispose.
            m_stream = null;
            m_mmFile?.Dispose();
            m_mmFile = null;
        }
        }
    public abstract class FileItem
        {
        protected byte[] bytes;

        public int ID { get; set; }
        public abstract long Write(BinaryWriter br);

        }
    }
