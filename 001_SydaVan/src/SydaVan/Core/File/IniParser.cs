/*
 * Holds INI parser state: a Hashtable of entries, the file path and a key/value SettingEntry
 * struct.
 */
using System.IO;
using System.Collections;
namespace SydaVan.Core.File
{
    /// <summary>
    /// Parser for INI files.
    /// </summary>
    public class IniParser
    {
        private Hashtable entries;
        private string filePath;

        private struct SettingEntry
        {
            public string key;
            public string value;
        }
    }
}
