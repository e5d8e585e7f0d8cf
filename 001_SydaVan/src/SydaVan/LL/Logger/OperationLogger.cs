namespace SydaVan.LL.Logger
{
    using System.IO;

    public class OperationLogger
    {
        /// <summary>
        /// A TextWriter is not thread-safe on its own unless wrapped with TextWriter.Synchronized.
        /// </summary>
        private TextWriter writer;
        private object syncRoot;
    }
}
