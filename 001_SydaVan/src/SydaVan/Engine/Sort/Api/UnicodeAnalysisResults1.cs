using SydaVan.LL.kbCsv;
using System.Collections.Generic;
using System.Text;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Contains the findings of a Unicode analysis on a data file
    /// </summary>
    public class UnicodeAnalysisResults1
    {
        /// <summary>
        /// Record numbers and example text kept as separate lists; nothing here ties an example to
        /// its record number.
        /// </summary>
        private List<int> _UnicodeRecordNums;
        private List<string> _UnicodeExamples;
        /// <summary>
        /// The first encoding detected; later ones are not kept.
        /// </summary>
        private Encoding _DetectedEncoding;

        /// <summary>
        /// Example unicode text found in the datafile
        /// </summary>
        public List<string> UnicodeExamples => _UnicodeExamples;

        /// <summary>
        /// The data record numbers where Unicide was found
        /// </summary>
        public List<int> UnicodeRecordNums => _UnicodeRecordNums;

        /// <summary>
        /// The detected encoding of the file (the first detected)
        /// </summary>
        public Encoding DetectedEncoding => _DetectedEncoding;
    }
}
