/*
 * Holds the ODBC constants and odbc32.dll imports used to list SQL Servers through
 * SQLBrowseConnect. Under ODBC, the environment handle must be set to version 3 before a
 * connection handle is allocated from it, and each handle is released with SQLFreeHandle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    #region DLL Constants

    /// <summary>
    /// Locates SQL Servers through ODBC
    /// </summary>
    public class SqlLocator
    {
        
        private const short SQL_HANDLE_ENV = 1;
        private const short SQL_HANDLE_DBC = 2;
        private const int SQL_ATTR_ODBC_VERSION = 200;
        private const int SQL_OV_ODBC3 = 3;

        private const short SQL_SUCCESS = 0;

        /// <summary>
        /// SQLBrowseConnect returns this while more connection attributes are still required.
        /// </summary>
        private const short SQL_NEED_DATA = 99;
        private const short DEFAULT_RESULT_SIZE = 1024;
        private const string SQL_DRIVER_STR = "DRIVER=SQL SERVER";
        #region AFunctions
        [DllImport("odbc32.dll")]
        static extern short SQLAllocHandle
            (short hType, IntPtr inputHandle, out IntPtr outputHandle);

        [DllImport("odbc32.dll")]
        static extern short SQLSetEnvAttr
            (IntPtr henv, int attribute, IntPtr valuePtr, int strLength);

        [DllImport("odbc32.dll")]
        static extern short SQLFreeHandle(short hType, IntPtr pHandle);

        /// <summary>
        /// The input and output strings are marshalled as Ansi into StringBuilder buffers.
        /// </summary>
        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        static extern short SQLBrowseConnect
            (IntPtr hdbc, StringBuilder szConnStrIn,
                short cbConnStrIn, StringBuilder szConnStrOut,
                short cbConnStrOutMax, out short pcbConnStrOut);
        #endregion


    }
    #endregion
}
