using System.Collections.Generic;
using System.IO;
using System.Text;
using SydaVan.IO.Columns;
using SydaVan.LL.Swift.Options;

namespace SydaVan.Engine.Sort.Api.Writers
{
    /// <summary>
    /// Class to "write" a field to either outfile type
    /// </summary>
    public class FileWriter
    {
        /// <summary>
        /// Each of these keys is an output field name; its width is the matching Length value
        /// further down.
        /// </summary>
        public static string sftDPSChecksum = "Mailmark_Checksum";
        public static string CBCKey = "CBC";
        public static int sftDPSChecksumLength = 1;
        public static string sftMailsort = "Mailsort_Sequence";
        public static string DPSKey = "DPS";
        public static string BagNoKey = "Bag_Number";
        public static string BagIdKey = "Bag_Id";
        public static string sftBagBreak = "Overbag";
        public static string sftMBreak = "Mail_Type";
        public static string sftBagStart = "Bag_Type";
        public static string sftSequence = "Sequence";
        public static string sftInSeq = "Original_Sequence";
        public static string sftFlags = "Processing_Flags";
        public static string sftDPSSwift1 = "Segment_Code1";
        public static string sftDPSSwift2 = "Segment_Code2";
        public static string sftZonalCode = "Zonal_Bag_Code";
        public static string sftTNTZonalCode = "TNT_Zonal_Bag_Code";
        public static string TNTE2EKey = "Parcelforce_Sequence";
        public static string TwoDKey = "DataMatrixChecksum";
        public static string FourSKey = "BarcodeChecksum";
        public static string sft4SRaw = "BarcodeChecksumRaw";
        public static string sft2DEncodedFields = "DataMatrixEncodedField";
        public static string sftMailmarkSeq = "Mailmark_Sequence";
        public static string SmHubKey = "SmartMarkHubCode";
        public static string sftSmHubBreak = "SmartMarkHubBreak";
        public static string sftSmRoute = "SmartMarkRouteCode";
        public static string sftSmRouteBreak = "SmartMarkRouteBreak";
        /// <summary>
        /// Widths are in characters, so changing one changes the layout of every fixed-width
        /// record.
        /// </summary>
        public static int sftMailsortLength = 15;
        public static int sftDPSLength = 12;
        public static int sftBagNoLength = 4;
        public static int sftBagIdLength = 10;
        public static int sftBagBreakLength = 1;
        public static int sftMBreakLength = 1;
        public static int sftBagStartLength = 1;
        public static int sftSequenceLength = 9;
        public static int sftInSeqLength = 9;
        public static int sftFlagsLength = 19;
        public static int sftDPSSwiftLength = 6;
        public static int sftZonalCodeLength = 10;
        public static int sftTNT_E2ELength = 23;
        public static int sft2DLength = 10;
        public static int sft4SLength = 10;
        public static int sft4SRawLength = 10;
        public static int sftMailMarkSeqLength = 8;
        public static int sft2DEncodedFieldsLength = 60;
        public static int sftSmHubLength = 7;
        public static int sftSmHubBreakLength = 1;
        public static int sftSmRouteLength = 2;
        public static int sftSmRouteBreakLength = 1;

        #region Protected members

        // ReSharper disable once InconsistentNaming
        public SydaVan.LL.Swift.Options.Carrier _carrier = LL.Swift.Options.Carrier.RoyalMail;
        /// <summary>
        /// Columns are written in list order, so the list must already be sorted as the output
        /// needs.
        /// </summary>
        internal List<FileColumn> outputColumns;
        private string outputPath;
        internal StreamWriter writer;
        internal bool isOpen = false;
        internal bool isHeaderWritten = false;
        internal bool hasError = false;
        /// <summary>
        /// Defaults to ISO-8859-1, the same default encoding as the sort classes.
        /// </summary>
        internal Encoding encoding = Encoding.GetEncoding("iso-8859-1");
        #endregion

        #region Properties

        /// <summary>
        /// Property to return the full path and filename of the file to be written by this object
        /// </summary>
        public string FileName { get; set; } = "";

        /// <summary>
        /// Property to return whether the file has finished writing or not.
        /// </summary>
        internal bool WriteHeader { get; set; } = false;

        /// <summary>
        /// Property to say whether the file is valid for writing.
        /// </summary>
        internal bool Overwrite { get; set; } = false;

        /// <summary>
        /// Property to return the list of columns to write to the output file.
        /// <para>Note, this list should already be sorted into the desired order of output.</para>
        /// <para>Use .OrderByDescending to set the order of the output, if it differs.</para>
        /// </summary>
        public List<FileColumn> Columns { get; set; } = new List<FileColumn>();

        #endregion
    }
}
