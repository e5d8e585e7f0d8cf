using System.Data;
using System.IO;
using SydaVan.Core.PAF;
using SydaVan.Core.PAF.Batch;
using SydaVan.IO.Columns;
using SydaVan.LL.Logger;
using SydaVan.LL.Utils;
using Cysalin.LimeLicense;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.SortMessages;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using File = System.IO.File;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// <para>Class to provide for single function calls of a mailsort file, based on the options files provided as arguments in a command-line call.</para>
    /// <para>The class will pass the options to the internal SwiftSort8.dll for processing.</para>
    /// <para>On returning a result, the progress-bar the main-form will be updated with statuses until complete.</para>
    /// </summary>
    public class SwiftSortAPI
    {
        /// <summary>
        /// Licence handle; licenceChecked records whether it has been validated.
        /// </summary>
        private Cysalin.LimeLicense.ILicence licence;

        #region Constants

        /// <summary>
        /// Each key ends in "=", so a value is read as the text after the key on a key=value line.
        /// </summary>
        private const string CustomerNationalKey = "CUSTOMERNAT=";
        private const string CustomerZonalKey = "CUSTOMERZNL=";
        private const string PosterNationalKey = "POSTERNAT=";
        private const string PosterZonalKey = "POSTERZNL=";
        private const string CarrierNationalKey = "CARRIERNAT=";
        private const string CarrierZonalKey = "CARRIERZNL=";
        private const string SenderKey = "SENDER=";
        private const string AgencyKey = "AGENCY=";
        #endregion
        /// <summary>
        /// optionsLoaded and userOptions start unset; options are expected to be loaded before a
        /// sort runs.
        /// </summary>
        private bool optionsLoaded = false;
        private bool licenceChecked;
        /// <summary>
        /// These sort type names pair with the isStandardSort and isPartialSort flags below, which
        /// both start false.
        /// </summary>
        private const string StandardSortType = "STANDARD";
        private const string PartialSortType = "PARTIAL";
        private bool isStandardSort = false;
        private bool isPartialSort = false;
        private UserOptions userOptions = null;

        #region Properties
        /// <summary>
        /// Property to return whether the licence for the USE version of sortfiles is present and unlocked
        /// </summary>
        public static bool IniUSEBeta => false;
        /// <summary>
        /// Property to return the full location of the system Initialisation file
        /// </summary>
        public static string IniLocation { get; }
        /// <summary>
        /// Property to return the name and path of the Initialisation file
        /// </summary>
        public static string IniFile { get; }
        /// <summary>
        /// Property to return the overpass folder if redirection is active - in effect checks the existence of an Overpass Folder attribute in the INI file
        /// </summary>
        public static string IniRedirection { get; }
        /// <summary>
        /// Property to return the filename for serialising PAF Matching settings
        /// </summary>
        public static string SettingsFileName { get; }
        #endregion
    }
}
