/*
 * Carries ad mail seed data in private lists of seeds, DBF names and selected fields. The
 * AdmailSeeds and DbfList auto-properties have storage apart from those fields.
 */
using System.Collections.Generic;
using SydaVan.LL.Swift.Options;

namespace SydaVan.Engine.Sort.Api
{
    public class AdMailSeedHandler1
    {
        private List<AdmailSeed1> AdMailSeeds;
        private List<string> Dbfs;
        private List<EditableField> SelectedFields;

        private List<AdmailSeed1> AdmailSeeds
        {
            get;
            set;
        }

        public List<string> DbfList
        {
            get;
            set;
        }
    }
}
