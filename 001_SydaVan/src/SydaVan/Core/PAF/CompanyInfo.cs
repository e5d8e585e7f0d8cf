/*
 * Carries an organisation name, a department name and the two postcode halves as settable
 * properties, plus four private fields reachable only inside the class.
 */
using SydaVan.Core.Burst.Address;
using SydaVan.Core.Burst.Address.UK_Culture.UK;

namespace SydaVan.Core.PAF
{
    public class CompanyInfo
    {
        public string OrganisationName { get; set; }
        public string DepartmantName { get; set; }
        public string Outcode { get; set; }
        public string Incode { get; set; }


        private string lvOrg;
        private string lvDpt;
        private Styling com_org_style;
        private UKCountry com_org_burst;
    }
}
