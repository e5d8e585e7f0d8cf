/*
 * A FileWriter for delimited output; it holds field and value separators, a qualifier, a record
 * ending, an encoding name, a line builder and two fixed marker texts.
 */
using System.Text;
using SydaVan.IO.Columns;

namespace SydaVan.IO.Writers
{
    public class DelimWriter : FileWriter
    {
        private const string PTA_2D_ENCODE_TEXT = "sft_2D_EncodedFields";
        private const string PTA_2D_TEXT = "sft_2D";

        private string _fieldSeperator;
        private string _valueSeperator;
        private string _qualifier;
        private string _recordEnding;
        private string _encoding;
        private StringBuilder _outputLine;
        /// <summary>
        /// Internal, so only code in the same assembly can set the separator.
        /// </summary>
        internal string FieldSeparator { get => _fieldSeperator; set => _fieldSeperator = value; }
        internal bool EncloseFields { get; set; }
    }
}
