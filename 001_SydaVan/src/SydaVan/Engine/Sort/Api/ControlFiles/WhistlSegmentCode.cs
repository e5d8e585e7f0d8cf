using System;
using System.IO;
using SydaVan.IO.Columns;
using SydaVan.LL.Utils;

namespace SydaVan.Engine.Sort.Api.ControlFiles
{
    /// <summary>
    /// Class to hold read/and write routines for the Whistl Segment Code control file
    /// </summary>
    public class WhistlSegmentCode
    {
        /// <summary>
        /// Enum denoting the status of the control file
        /// </summary>
        public enum SegmentCodeStatus
        {
            /// <summary>
            /// The file is closed.
            /// <para>Always the case when loading this object</para>
            /// </summary>
            Close = 0,
            /// <summary>
            /// The file is open for write
            /// </summary>
            Open,
            /// <summary>
            /// The output file is already locked by another process.
            /// </summary>
            FileInUse
        }

        #region Constants

        /// <summary>
        /// Four characters in the same order as CodesAsString: two Cygnus codes, then two Swift
        /// codes.
        /// </summary>
        private const string DefaultSegmentCodes = "00I0"; // Default characters to use when we can't get the Cygan or Swift segment 

        /// <summary>
        /// The alpahbet excluding I,O and Z
        /// </summary>
        private static readonly char[] AlphabetWithoutIOZ ={'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M'
            , 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y'};
        /// <summary>
        /// The alpahbet including I and O
        /// </summary>
        private static readonly char[] AlphabetWithIO ={'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L'
            , 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y'};

        #endregion
        #region Private members

        /// <summary>
        /// Readonly, so the stream can only be set in a constructor; the public Stream property is
        /// a separate auto-property.
        /// </summary>
        private readonly FileStream stream;
        /// <summary>
        /// The writer is readonly in the same way and is separate from the public Writer property.
        /// </summary>
        private readonly StreamWriter writer;
        /// <summary>
        /// Separate from the Status auto-property, which defaults to Close.
        /// </summary>
        private SegmentCodeStatus status;

        /// <summary>
        /// These four backing chars are separate from the auto-properties below, which default to a
        /// space each.
        /// </summary>
        private char cygnusCode1;
        private char cygnusCode2;
        private char swiftCode1;
        private char swiftCode2;

        #endregion

        #region Properties

        /// <summary>
        /// The filestream of the codelistfile
        /// </summary>
        public FileStream Stream { get; }

        /// <summary>
        /// The filewriter of the codelistfile
        /// </summary>
        public StreamWriter Writer { get; }

        /// <summary>
        /// The status of the file.  Default = "Close".
        /// <para>Always the case when loading this object.</para>
        /// </summary>
        public SegmentCodeStatus Status { get; set; } = SegmentCodeStatus.Close;

        /// <summary>
        /// First character of Cygan bag segment  
        /// </summary>
        public char CygnusSegmentCode1 { get; set; } = ' ';

        /// <summary>
        /// Second character of Cygan bag segment.
        /// <para>(also the second char of the Swift)</para>
        /// </summary>
        public char CygnusSegmentCode2 { get; set; } = ' ';

        /// <summary>
        /// First char of Swift 2 bag segment  
        /// </summary>
        public char SwiftSegmentCode1 { get; set; } = ' ';
        /// <summary>
        /// Second char, after a decimal point, of Swift 2 bag segment  
        /// </summary>
        public char SwiftSegmentCode2 { get; set; } = ' ';

        /// <summary>
        /// The four composite codes as a string
        /// </summary>
        public string CodesAsString =>
            StringLeftAlign.Align(CygnusSegmentCode1.ToString(), 1) +
            StringLeftAlign.Align(CygnusSegmentCode2.ToString(), 1) +
            StringLeftAlign.Align(SwiftSegmentCode1.ToString(), 1) +
            StringLeftAlign.Align(SwiftSegmentCode2.ToString(), 1);

        #endregion
    }
}
