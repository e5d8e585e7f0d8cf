using System.Data;
using System.IO;
using SydaVan.Core.PAF.Batch;
using SydaVan.IO.Columns;
using SydaVan.LL.Logger;
using SydaVan.LL.SortMessages;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Utils;
using Cysalin.LimeLicense;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using File = System.IO.File;

namespace SydaVan.Engine.Sort.Api.USEReport
{
    /// <summary>
    /// Class to hold vital reporting data about the version of the sortfiles and supporting services for troubleshooting via the USE
    /// </summary>
    public class Versions
    {
        #region Private members
        /// <summary>
        /// These backing fields are separate from the public auto-properties, which default to
        /// empty strings.
        /// </summary>
        private string swiftVersion;
        private string mailSortVersion;
        private string addressCleanVersion;
        private string useVersion;
        #endregion
        /// <summary>
        /// Holds the Swift version text.
        /// </summary>
        public string Swift { get; set; } = "";
        /// <summary>
        /// Property that gets/returns the MailSort non-USE type version info
        /// </summary>
        public string MailSort { get; set; } = "";
        /// <summary>
        /// Property that gets/returns the AddressClean version info
        /// </summary>
        public string AddressClean { get; set; } = "";
        /// <summary>
        /// Property that gets/returns the USE Sort type version info
        /// </summary>
        public string USE { get; set; } = "";
    }
}
