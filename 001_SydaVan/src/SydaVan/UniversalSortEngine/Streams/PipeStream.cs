using System.Collections.Generic;
using System.IO;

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
        public override bool CanRead { get; }

        /// <summary>
        /// Returns if this System.IO.Stream can be seeked.
        /// </summary>
        public override bool CanSeek { get; }

        /// <summary>
        /// Returns if this System.IO.Stream can be writed.
        /// </summary>
        public override bool CanWrite { get; }

        /// <summary>
        /// Returns total length (denominated in bytes) in System.IO.Stream.
        /// </summary>
        public override long Length { get; }

        /// <summary>
        /// Position of the next byte to read in this Stream.
        /// </summary>
        public override long Position { get; set; }

    }
}
