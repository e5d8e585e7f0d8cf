using System.Collections.Generic;
using SydaVan.LL.Logger;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Class to hold a list of <see cref="AdmailSeed"/> against a list of object properties
    /// </summary>
    [System.Serializable]
    public class AdMailSeeds
    {
        /// <summary>
        /// The seed records
        /// </summary>
        public List<AdmailSeed> Items { get; set; }

        // ReSharper disable once InconsistentNaming
        private List<AdmailSeed> items;
    }
}
