/*
 * Serializable holder for one list of AdmailSeed1 items; Items returns and replaces that whole
 * list, which stays null until assigned.
 */
using System.Collections.Generic;

namespace SydaVan.Engine.Sort.Api
{
    [System.Serializable]
    public class AdMailSeeds1
    {
        private List<AdmailSeed1> _Items;

        public List<AdmailSeed1> Items
        {
            get
            {
                return _Items;
            }

            set
            {
                _Items = value;
            }
        }
    }
}
