/*
 * Declares a read-only pair of official name and address field, and a container whose Fields
 * returns its own list instance. Neither class has a constructor or setter, so the values come
 * only through the private fields.
 */
using System.Collections.Generic;

namespace SydaVan.LL.Swift.Options.Inputs
{
    public class OfficialAddressField
    {
        private string _officialName;
        private string _addressField;

        public string AddressField { get => _addressField;  }
        public string OfficialName { get => _officialName; }
    }

    public class OfficialAddressFields
    {
        private List<OfficialAddressField> _fields;
        private List<OfficialAddressField> _asList;

        public List<OfficialAddressField> Fields => _fields;
    }
}
