/*
 * Base for file writers such as DelimWriter1. It keeps the output column list, the StreamWriter,
 * state flags and the encoding for one output file. The public static tag names and their matching
 * length fields are shared by every writer in the process, so a value set once is seen by all of
 * them.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using SydaVan.Core.GeneralFunctions;
using SydaVan.IO.Columns;
using SydaVan.IO.Paf;
using SydaVan.LL.valvarix;
using SydaVan.LL.Swift.Options;
using Path = System.IO.Path;

// ReSharper disable once CheckNamespace
namespace SydaVan.Engine.Sort.Api.Writers;

// ReSharper disable once InconsistentNaming
public class FileWriter1
{
    /// <summary>
    /// This field is public, static and writable, so assigning it changes the tag for every
    /// FileWriter1 and every derived writer at once.
    /// </summary>
    public static string sftDPSChecksum;
    public static string CbcTag;
    public static int sftDPSChecksumLength;
    public static string sftMailsort;
    public static string DpsTag;
    public static string BagNoTag;
    public static string BagIdTag;
    public static string sftBagBreak;
    public static string sftMBreak;
    public static string sftBagStart;
    public static string sftSequence;
    public static string sftInSeq;
    public static string sftFlags;
    public static string sftDPSSwift1;
    public static string sftDPSSwift2;
    public static string sftZonalCode;
    public static string sftTNTZonalCode;
    public static string TntEndToEndTag;
    public static string TwoDTag;
    public static string FourStateTag;
    public static string sft4SRaw;
    public static string sft2DEncodedFields;
    public static string sftMailmarkSeq;
    public static string SmHubTag;
    public static string sftSmHubBreak;
    public static string sftSmRoute;
    public static string sftSmRouteBreak;
    /// <summary>
    /// These length fields are ints, each paired by name with a tag field above; for example,
    /// sftMailsortLength goes with sftMailsort.
    /// </summary>
    public static int sftMailsortLength;
    public static int sftDPSLength;
    public static int sftBagNoLength;
    public static int sftBagIdLength;
    public static int sftBagBreakLength;
    public static int sftMBreakLength;
    public static int sftBagStartLength;
    public static int sftSequenceLength;
    public static int sftInSeqLength;
    public static int sftFlagsLength;
    public static int sftDPSSwiftLength;
    public static int sftZonalCodeLength;
    public static int sftTNT_E2ELength;
    public static int sft2DLength;
    public static int sft4SLength;
    public static int sft4SRawLength;
    public static int sftMailMarkSeqLength;
    public static int sft2DEncodedFieldsLength;
    public static int sftSmHubLength;
    public static int sftSmHubBreakLength;
    public static int sftSmRouteLength;
    public static int sftSmRouteBreakLength;
    /// <summary>
    /// This is a public field, so any code can replace the carrier a writer uses.
    /// </summary>
    public Carrier _carrier;
    /// <summary>
    /// columnList and the Columns property are separate members, so setting one does not change the
    /// other.
    /// </summary>
    internal List<FileColumn> columnList;
    private string filePath;
    /// <summary>
    /// This field is internal, so derived writers in this assembly, such as DelimWriter1, write
    /// through the same StreamWriter.
    /// </summary>
    internal StreamWriter streamWriter;
    internal bool openFlag;
    internal bool headerFlag;
    internal bool appendFlag;
    internal Encoding encoding;
    public string FileName { get; set; }
    internal bool IsCompressed { get; set; }
    internal bool IsBuffered { get; set; }
    public List<FileColumn> Columns { get; set; }
}
