using System.Collections.Generic;
using System.Linq;
using SydaVan.LL.Logger;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Pre-sorter that checks sortfiles for ucids located within seeds files
    /// </summary>
    public class AdMailSeedHandler
    {
        /// <summary>
        /// The field list is null until something assigns it.
        /// </summary>
        private List<EditableField> editableFields;

        /// <summary>
        /// The seed records from all dialogue XML files found in the logging directory
        /// </summary>
        private List<AdmailSeed> SeedRecords { get; set; }

        /// <summary>
        /// The list of intermediate control file DBFs
        /// </summary>
        public List<string> DbfList { get; set; }
    }
}
