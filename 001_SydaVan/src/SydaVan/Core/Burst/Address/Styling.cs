using System;
using System.Xml.Serialization;

namespace SydaVan.Core.Burst.Address
{
    /// <summary>
    /// Serialized under the XML namespace "SydaVan.Address"; renaming a property changes its
    /// element name and stops older XML from binding to it.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "SydaVan.Address")]
    public class Styling : Base.Styling, System.ICloneable
    {
        /// <summary>
        /// Each option defaults to false until set.
        /// </summary>
        bool m_OfficialStyling, m_RemoveProvinceNoise, m_UppercasePostalTowns, m_RemoveMailingCountry, m_SpiltLines, m_JoinLines;

        public bool OfficialStyling { get { return m_OfficialStyling; } set { m_OfficialStyling = value; } }
        public bool RemoveProvinceNoise { get { return m_RemoveProvinceNoise; } set { m_RemoveProvinceNoise = value; } }
        public bool UppercasePostalTowns { get { return m_UppercasePostalTowns; } set { m_UppercasePostalTowns = value; } }
        public bool RemoveMailingCountry { get { return m_RemoveMailingCountry; } set { m_RemoveMailingCountry = value; } }
        /// <summary>
        /// The backing field is spelt m_SpiltLines; the public name is what XML serialization uses.
        /// </summary>
        public bool SplitLines { get { return m_SpiltLines; } set { m_SpiltLines = value; } }
        public bool JoinLines { get { return m_JoinLines; } set { m_JoinLines = value; } }

        /// <summary>
        /// A copy of these options (casing included).
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
