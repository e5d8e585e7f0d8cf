/*
 * Binds the kernel32 INI-file functions that write a key and read one with a fallback default;
 * because no CharSet is given, strings marshal as ANSI.
 */
namespace SydaVan.LL.Inifiles
{
    using System.Runtime.InteropServices;
    using System.Text;

    public class Ini
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string filePath);
    }
}
