using SydaVan.LL.kbCsv;
using SydaVan.LL.Logger;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Class to hold a list of DBF records prefixed by seed records loaded in from XML dialogue files
    /// </summary>
    public class AdmailSeedRecord
    {
        /// <summary>
        /// The record item left over from the parsed seed list after removing control records
        /// </summary>
        public DataRecord SeedDataRecord { get; set; }

        /// <summary>
        /// The path and file name of the DBF file from which the XML log file was generated
        /// </summary>
        public string DbfName { get; set; }

        /// <summary>
        /// A Unique Reference Number to aid debugging
        /// </summary>
        public string URN { get; set; }
    }
}
