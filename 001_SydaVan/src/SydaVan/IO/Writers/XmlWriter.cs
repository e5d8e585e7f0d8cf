/*
 * Holds an XmlTextWriter, a text buffer, and file, table and element names; inside this namespace
 * the name XmlWriter means this class rather than System.Xml.XmlWriter.
 */
namespace SydaVan.IO.Writers
{
    using SydaVan.IO.Options;
    using SydaVan.LL.Utilities;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// SortWriter for Xml sorted output.
    /// </summary>
    public class XmlWriter : FileWriter
    {
        private XmlTextWriter xmlWriter;
        private string fileName;
        private const string EncodedFieldsName = "sft_2D_EncodedFields";
        private const string TwoDName = "sft_2D";
        private string tableName;
        private StringBuilder textBuffer;
        private string elementName;
    }
}
