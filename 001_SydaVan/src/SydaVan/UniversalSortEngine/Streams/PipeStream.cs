using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SydaVan.UniversalSortEngine.Streams
{
    /// <summary>
    /// In-memory pipe: one side writes bytes into a queue and the other reads them out in the same
    /// order.
    /// </summary>
    public class PipeStream : Stream
    {
        /// <summary>
        /// A queue in which the blocks are stored.
        /// </summary>
        private readonly Queue<byte> _buffer;

        /// <summary>
        /// Flag indicating that the stream is open for read and write operations.
        /// </summary>
        private bool _isOpen;

        /// <summary>
        /// Number of allocated bytes in the Queue
        /// </summary>
        private long _length;

        /// <summary>
        /// The stream has been disposed
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// System.IO.Stream (denominated in bytes) between this read and write operations.
        /// </summary>
        public long MaxBufferLength { get; set; }

        /// <summary>
        /// 1Kb - In 1,024-byte system scale.
        /// </summary>
        public const long Kb = 1024;

        /// <summary>
        /// 1Mb - In 1,024-byte system scale.
        /// </summary>
        public const long Mb = Kb * 1024;

        /// <summary>
        /// Try to block the read on the last buffer in the pipe
        /// </summary>
        public bool BlockLastReadBuffer { get; set; }

        /// <summary>
        /// Returns if this System.IO.Stream can be readed.
        /// </summary>
        public override bool CanRead => _isOpen;

        /// <summary>
        /// Returns if this System.IO.Stream can be seeked.
        /// </summary>
        public override bool CanSeek { get; }

        /// <summary>
        /// Returns if this System.IO.Stream can be writed.
        /// </summary>
        public override bool CanWrite => _isOpen;

        /// <summary>
        /// Returns total length (denominated in bytes) in System.IO.Stream.
        /// </summary>
        public override long Length => _length;

        /// <summary>
        /// Position of the next byte to read in this Stream.
        /// </summary>
        public override long Position { get; set; }

        /// <summary>
        /// Creates an open, empty pipe holding at most 200Mb between reads and writes
        /// </summary>
        public PipeStream()
        {
            _buffer = new Queue<byte>();
            _isOpen = true;
            MaxBufferLength = 200 * Mb;
        }

        /// <summary>
        /// Wakes a reader waiting on the pipe so it takes what is there.
        /// </summary>
        public override void Flush()
        {
            lock (_buffer)
            {
                Monitor.PulseAll(_buffer);
            }
        }

        /// <summary>
        /// Takes up to count bytes from the front of the pipe; while BlockLastReadBuffer is set
        /// and the pipe is open, waits until count bytes are there.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (_buffer)
            {
                while (BlockLastReadBuffer && _isOpen && _buffer.Count < count)
                {
                    Monitor.Wait(_buffer);
                }
                int read = 0;
                while (read < count && _buffer.Count > 0)
                {
                    buffer[offset + read++] = _buffer.Dequeue();
                }
                _length -= read;
                Position += read;
                Monitor.PulseAll(_buffer);
                return read;
            }
        }

        /// <summary>
        /// Adds the bytes to the back of the pipe, waiting while that would pass MaxBufferLength
        /// and a reader still has bytes to take.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            lock (_buffer)
            {
                while (_isOpen && _buffer.Count > 0 && _length + count > MaxBufferLength)
                {
                    Monitor.Wait(_buffer);
                }
                for (int i = offset; i < offset + count; i++)
                {
                    _buffer.Enqueue(buffer[i]);
                }
                _length += count;
                Monitor.PulseAll(_buffer);
            }
        }

        /// <summary>
        /// A pipe is read in order only: it cannot seek.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        /// <summary>
        /// The length of a pipe is what has been written and not yet read: it cannot be set.
        /// </summary>
        public override void SetLength(long value) => throw new NotSupportedException();

        /// <summary>
        /// Closes the pipe and releases any reader or writer waiting on it
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            lock (_buffer)
            {
                _disposed = true;
                _isOpen = false;
                Monitor.PulseAll(_buffer);
            }
            base.Dispose(disposing);
        }

    }
}
