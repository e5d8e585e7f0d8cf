/*
 * One field mapping entry: the source field read from the input, the address field it fills,
 * example data and an official name. MapList.AddMapping fills every member except ExampleData,
 * which stays null unless set directly.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Browsable(true)]
    public class Map
    {
        [XmlElement(ElementName = "SourceFieldName")]
        private string _sourceField;
        public string SourceField
        {
            get => _sourceField;
            set => _sourceField = value;
        }

        private string _addressField;
        public string AddressField
        {
            get => _addressField;
            set => _addressField = value;
        }

        private string _exampleData;
        public string ExampleData
        {
            get => _exampleData;
            set => _exampleData = value;
        }

        private string _officialName;
        public string OfficialName
        {
            get => _officialName;
            set => _officialName = value;
        }
    }
}
