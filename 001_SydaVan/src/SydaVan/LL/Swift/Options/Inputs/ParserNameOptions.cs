/*
 * Holds one choice, SourceOfName, which keeps the ParseNameFrom type's default value until set.
 */
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    public class ParserNameOptions
    {
        private ParseNameFrom _sourceOfName;
        public ParseNameFrom SourceOfName
        {
            get => _sourceOfName;
            set => _sourceOfName = value;
        }
    }
}
