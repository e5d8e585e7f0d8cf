/*
 * Holds a section size limit, three name strings, a kernel32 INI writer, and a nested ResultCode
 * enum numbered 0 to 5 with OK at 0.
 */
namespace SydaVan.LL.Inifiles
{
    using System.Runtime.InteropServices;

    public class MailmarkIni
    {
        /// <summary>
        /// Equals 32767.
        /// </summary>
        public const int _maxSectionSize = 0x7fff;
        public const string CITIPOST = "Citipost";
        public const string ONEPOST = "ONEPOST";
        public const string UKMAIL = "UK Mail";

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);

        public enum ResultCode
        {
            OK,
            POPExistsNewScid,
            POPExistsNewZonal,
            ScidExistsNewPop,
            ZonalScidExistsNewPop,
            ScidsDifferentLength
        }
    }
}
