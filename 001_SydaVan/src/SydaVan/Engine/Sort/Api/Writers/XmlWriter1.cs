/*
 * A FileWriter1 that holds an XmlTextWriter and a readonly text buffer.
 */
namespace SydaVan.Engine.Sort.Api.Writers
{
    using SydaVan.LL.SortMessages;
    using SydaVan.LL.Swift.Options;
    using System.Text;
    using System.Xml;

    public class XmlWriter1 : FileWriter1
    {
        private XmlTextWriter xmlWriter;
        private readonly StringBuilder textBuffer;
    }
}
