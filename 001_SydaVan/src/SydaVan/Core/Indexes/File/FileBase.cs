/*
 * Base class for record files read through a stream or a memory-mapped file, with a 19-byte
 * header; subclasses create the file from a source database and fetch items by key.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace SydaVan.Core.Indexes.File
{
	public abstract class FileBase : IDisposable
	{
		public delegate void Update(string msg, int record);

		protected int m_recordLength;

		protected const int m_headerLength = 19;

		protected bool m_memoryMapped = false;

		protected bool m_preloadAll = false;

		protected string m_destPath = null;

		protected string m_mapName = null;

		protected Stream m_stream = null;

		protected FileBase.Update m_updateMethod = null;

		protected MemoryMappedFile m_mmFile = null;

		internal byte[] HeaderBytes;

		protected bool m_useBuffers = false;

		protected int m_activeRecordLength = 0;

		protected Buffer m_buff = null;

		public string Edition
		{
			get;
			set;
		}

		/// <summary>
		/// Starts at -1, which a subclass replaces once the real record count is set.
		/// </summary>
		public long Count
		{
			get;
			set;
		} = -1L;

		public abstract FileStream CreateFile(string sourceDB, string destPath, string password);

		public abstract FileItem Get(int key);

		/// <summary>Closes the record stream and the memory map.</summary>
		public void Dispose()
		{
			// Disposes the stream before the map and sets both to null, so a second Dispose call
			// does nothing.
			m_stream?.Dispose();
			m_stream = null;
			m_mmFile?.Dispose();
			m_mmFile = null;
		}
	}
}
