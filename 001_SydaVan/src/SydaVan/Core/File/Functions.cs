using System;
using System.Xml.Serialization;
using SydaVan.Core.File;
namespace SydaVan.Core.File
{
    /// <summary>
    /// HeartBeatHandler's count is read against 100, so 25 reports a quarter done and 100 reports
    /// finished.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// currently used by compressor, used to up date the files name and a it ticks by the count
        /// </summary>
        /// <param name="Message">The Text displayed on screen</param>
        /// <param name="count">general progress count used in relation to 100%</param>
        public delegate void HeartBeatHandler(String Message, int count);
    }
}
