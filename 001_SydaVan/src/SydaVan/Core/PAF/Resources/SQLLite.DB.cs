/*
 * Static holder for database state: four loading flags that all start true, a path and a
 * connection string, and the DBSettings whose presence drives Initialised.
 */
using MySql.Data.MySqlClient;
using SydaVan.Core.Indexes.Sets;
using System.Collections.Concurrent;
using System.Data.SQLite;

namespace SydaVan.Core.PAF.Resources
{
    public static class DB
    {
        internal static bool initialised = true;
        internal static bool indexesLoaded = true;
        internal static bool resourcesLoaded = true;
        internal static bool settingsLoaded = true;

        private static string databasePath;
        private static string connectionString;

        internal static DBSettings dbSettings;

        /// <summary>
        /// True once dbSettings is non-null; the initialised field plays no part in it.
        /// </summary>
        public static bool Initialised { get => dbSettings != null; }

        internal static string DataLocation { get; }
    }
}
