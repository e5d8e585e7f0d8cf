namespace SydaVan.LL.Logger
{
    using System.IO;

    public class OperationLogger
    {
        /// <summary>
        /// A TextWriter is not thread-safe on its own; every write takes syncRoot.
        /// </summary>
        private TextWriter writer;
        private object syncRoot;

        public OperationLogger(TextWriter writer)
        {
            this.writer = writer;
            this.syncRoot = new object();
        }

        /// <summary>
        /// Logs to the given file, appending to it.
        /// </summary>
        public OperationLogger(string path) : this(new StreamWriter(path, true))
        {
        }

        /// <summary>
        /// Writes one time-stamped line and flushes it, one caller at a time.
        /// </summary>
        public void Log(string message)
        {
            lock (syncRoot)
            {
                writer.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message);
                writer.Flush();
            }
        }

        public void Close()
        {
            lock (syncRoot)
            {
                writer.Close();
            }
        }
    }
}
