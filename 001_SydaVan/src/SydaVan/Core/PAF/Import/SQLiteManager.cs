/*
 * Shared static state for SQLite import: two delegate types, a public lock object, a progress
 * callback and separator characters.
 */
using System;
using System.Data.SQLite;
namespace SydaVan.Core.PAF.Import
{
    public static class SQLiteManager
    {
        #region Delegates

        public delegate string PreProcessPhonetic(string Input);
        public delegate void Update(string msg, int record);
        #endregion

        #region Statics
        public static Object thisLock = new Object();

        /// <summary>
        /// Null until assigned; invoking it while null throws NullReferenceException.
        /// </summary>
        public static Update UpdateMethod;
        static char[] separators = new char[] { ' ', ',', '.', ';', '(', ')' };
        #endregion
    }
}
