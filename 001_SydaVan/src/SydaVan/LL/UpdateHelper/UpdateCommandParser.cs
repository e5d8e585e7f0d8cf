using System;
using SydaVan.LL.Helpers;
using SydaVan.LL.SortMessages;

namespace SydaVan.LL.UpdateHelper
{
    public enum RunStyle
    {
        AlreadyRunningError,
        OtherError,
        Proxy,
        AutoCheckProxy,
        LogDirProxy
    }

    public static class UpdateCommandParser
	{
        private static readonly string cmd_AUTOUPDATE = "AUTOUPDATE=";
        /// <summary>
        /// This evaluates to "AUTOUPDATE", the command name without its "=".
        /// </summary>
        public static readonly string AUTOUPDATE = cmd_AUTOUPDATE.Substring(0, cmd_AUTOUPDATE.IndexOf("="));
		private static readonly string sectionstart ="-";
		private static readonly string sectionend ="/";
	}
    /// <summary>
    /// Result of master resource update.
    /// </summary>
	public enum ResourceUpdateResult
	{
        /// <summary>
        /// Failed.
        /// </summary>
		Failed = -1,
        /// <summary>
        /// Error initialising logging.
        /// </summary>
        LoggingError =-3,
        /// <summary>
        /// Error with running instance or directories.
        /// </summary>
        AlreadyRunning =-2,
        /// <summary>
        /// Master update file cannot be parsed.
        /// </summary>
        InvalidLicence = -4,
        /// <summary>
        /// Could not locate system settings.
        /// </summary>
        SystemSettingsNotFound = -5,
        /// <summary>
        /// Error in system settings.
        /// </summary>
        SystemSettingsError = -6,
        /// <summary>
        /// Error switching to updates.
        /// </summary>
        SwitchError = -7,
        /// <summary>
        /// FTP error.
        /// </summary>
        FTPerror = -8,
        /// <summary>
        /// HTTP error.
        /// </summary>
        HTTPerror = -9,
        /// <summary>
        /// SortRunning has no counterpart in SortMessages.ResourceUpdateResult; the other negative
        /// values match it by number.
        /// </summary>
        SortRunning = -10,

        /// <summary>
        /// All updates applied.
        /// </summary>
        UpdateOK = (int)SydaVan.LL.SortMessages.ResourceUpdateResult.UpdateOK,
        /// <summary>
        /// No updates found.
        /// </summary>
        NoUpdates= (int)SydaVan.LL.SortMessages.ResourceUpdateResult.NoUpdates,
	
	}
}
