
/*
 * Holds an address paragraph with its styling options, and on first read builds and caches the
 * country object named by the paragraph's country name.
 */
namespace SydaVan.Core.Burst.Address
{
    public class Burst
    {
        protected internal Styling m_Style;
        protected internal Paragraph m_Address;
        protected internal Country m_CountryObject;
        public Country CountryObject
        {
            // Replacing Address later does not clear this cached country.
            get { if (m_CountryObject == null) m_CountryObject = CountryStyling.NewCountryInstance(m_Address.CountryName); return m_CountryObject; }
        }

        public Paragraph Address { get { return m_Address; } set { m_Address = value; } }
        public Styling Style { get { return m_Style; } set { m_Style = value; } }
    }
}
