using System.Text;
using SydaVan.Core.PAF;
using SydaVan.IO.Columns;
using SydaVan.LL.Utils;

namespace SydaVan.Engine.Sort.Api.Writers
{
    /// <summary>
    /// Class to write a four-state delimited file.
    /// </summary>
    public class DelimWriter : FileWriter
    {
        // ReSharper disable InconsistentNaming

        #region Private member
        private string delimiterText;
        /// <summary>
        /// lineBuilder is reused for every line, so it must be cleared before each new line.
        /// </summary>
        private string qualifierText;
        private readonly StringBuilder lineBuilder = new StringBuilder();
        #endregion

        #region Properties

        /// <summary>
        /// The delimiter character for the delimited file. Defaults to ,
        /// </summary>
        internal string LineEnding { get; set; } = ",";

        /// <summary>
        /// For output delimited files, true if the delimiter is a single character
        /// </summary>
        internal bool UseQuotes { get; set; } = false;

        #endregion
    }
}
