using System.Collections.Generic;
using System.Text;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Class to hold the results of checking an input file for unicode content
    /// </summary>
    public class UnicodeAnalysisResults
    {
        #region Private members

        /// <summary>
        /// The three fields are exposed through read-only properties, so callers can change the
        /// lists' contents but not swap the lists themselves.
        /// </summary>
        private List<int> recordNumbers;
        private List<string> examples;
        /// <summary>
        /// Null until set, so callers of DetectedEncoding must handle null.
        /// </summary>
        private Encoding detectedEncoding;

        #endregion

        #region Properties

        /// <summary>
        /// Examples of the unicode text found in the file
        /// </summary>
        public List<string> UnicodeExamples => examples;

        /// <summary>
        /// The record numbers holding unicode text
        /// </summary>
        public List<int> UnicodeRecordNums => recordNumbers;

        /// <summary>
        /// The encoding detected for the file
        /// </summary>
        public Encoding DetectedEncoding => detectedEncoding;

        #endregion
    }
}
