/*
 * Reads and writes Windows INI entries through the kernel32 profile functions, and reads the
 * program's switches from Settings.ini in the folder holding the executing assembly. ReadValue
 * returns a key's raw text, and the ReadBoolValue overloads turn that text into a flag. Each
 * switch method rebuilds the Settings.ini path and rereads the [SETTINGS] section on every call,
 * so nothing is cached and edits to the file show on the next call. TablesDirectory chains two
 * files: Settings.ini names a settings root, and a sysSettings.ini under it names the tables
 * directory.
 */
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace SydaVan.LL.Inifiles
{
    public class Ini
    {
        // This is the wrapper for API
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(
                string section,
                string key,
                string val,
                string filePath);


        // Read API
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        /// <summary>
        /// Takes the file path first and passes it last, which is the order the native call wants.
        /// </summary>
        public static long WriteValue(string path, string section, string key, string value)
        {
            return WritePrivateProfileString(section, key, value, path);
        }

        public static string ReadValue(string path, string Section, string Key)
        {
            // The buffer holds 255 characters, so the API returns at most 254 and cuts longer
            // values. A missing key or file gives the empty default.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }

        /// <summary>
        /// Only an exact "0" gives false. "1", an empty or missing value and any other text, such
        /// as "no" or "false", all give true.
        /// </summary>
        public static bool ReadBoolValue(string path, string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            string defSting = "";
            GetPrivateProfileString(Section, Key, defSting, temp, 255, path);
            string r = temp.ToString();
            if (r == "0")
                return false;
            if (r == "1")
                return true;
            if (r == defSting)
                return true;

            return true;
        }


        /// <summary>
        /// An empty or missing value gives defaultValue, and so does any text other than "0" or
        /// "1". For example, "yes" returns defaultValue, not true.
        /// </summary>
        public static bool ReadBoolValue(string path, string Section, string Key, bool defaultValue)
        {
            StringBuilder temp = new StringBuilder(255);
            string defSting = "";
            GetPrivateProfileString(Section, Key, defSting, temp, 255, path);
            string r = temp.ToString();
            if (r == "0")
                return false;
            if (r == "1")
                return true;
            if (r == defSting)
                return defaultValue;
            return defaultValue;
        }

        /// <summary>
        /// Example: the assembly sits in a folder named ClientA and Settings.ini has Settings Dir =
        /// D:\Conf. The method then reads "sTables Dir" from [DIRECTORIES] in
        /// D:\Conf\ClientA\sysSettings.ini. A missing entry at either step gives an empty string.
        /// </summary>
        public static string TablesDirectory()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            string settingsdir = Ini.ReadValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "Settings Dir");
            string sysfile = Path.Combine(settingsdir, clientname, "sysSettings.ini");
            return Ini.ReadValue(sysfile, "DIRECTORIES", "sTables Dir");
        }

        /// <summary>
        /// Like the other switches below, this reads one [SETTINGS] key from Settings.ini beside
        /// the assembly through the two-argument ReadBoolValue, so an absent key reads as true.
        /// </summary>
        public static bool DeleteTempFiles()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            return Ini.ReadBoolValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "DeleteTempFiles");
        }


        public static bool DPSInstalled()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            return Ini.ReadBoolValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "DPSInstalled");
        }

        public static bool Singleton()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            return Ini.ReadBoolValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "Singleton");
        }

        /// <summary>
        /// The only switch that passes false as its default, so a missing or empty entry turns it
        /// off.
        /// </summary>
        public static bool MailsortAccreditation()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            return Ini.ReadBoolValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "MailsortAccreditation", false);
        }

        public static bool SuppressCygnusButtons()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            return Ini.ReadBoolValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "SuppressCygnusButtons");
        }

        public static bool SuppressXmlOutput()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            return Ini.ReadBoolValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "SuppressXmlOutput");
        }
        /// <summary>
        /// The key read here is spelled "SuppressSQLiteOutput".
        /// </summary>
        public static bool SuppressSqliteOutput()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            return Ini.ReadBoolValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "SuppressSQLiteOutput");
        }

        /// <summary>
        /// Reads "SingleThreaded"; as with the others, only "0" gives false.
        /// </summary>
        public static bool SingleThreaded()
        {
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dInfo = new DirectoryInfo(exePath);
            string clientname = dInfo.Name;
            return Ini.ReadBoolValue(Path.Combine(exePath, "Settings.ini"), "SETTINGS", "SingleThreaded");
        }



    }
}
