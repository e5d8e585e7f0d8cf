/*
 * XML-serialisable styling base carrying one Casing choice; a new Styling starts at CleansedUpper,
 * the enum's zero value.
 */
using System;
using System.Xml.Serialization;

namespace SydaVan.Core.Burst.Base
{
    [Serializable]
    [XmlRoot(Namespace="SydaVan.Base")]
    public class Styling
    {
        public CasingType Casing;

        [Serializable]
        public enum CasingType
        {
            CleansedUpper = 0,
            CleansedNatural,
            AsSupplied,
        }
    }
}
