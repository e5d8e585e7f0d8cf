/*
 * Inside this namespace the name XmlWriter means this FileWriter, not System.Xml.XmlWriter.
 */
namespace SydaVan.Engine.Sort.Api.Writers
{
    using SydaVan.LL.SortMessages;
    using SydaVan.LL.Swift.Options;
    using System.Text;
    using System.Xml;

    public class XmlWriter : FileWriter
    {
        private XmlTextWriter xmlWriter;
        private readonly StringBuilder textBuffer;
    }
}
