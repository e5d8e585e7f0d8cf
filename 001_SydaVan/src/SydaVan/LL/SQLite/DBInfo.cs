/*
 * Six string fields describing a database, each of them null in a default instance.
 */
namespace SydaVan.LL.SQLite
{
    public struct DBInfo
    {
        public string Desc;
        public string BuildDate;
        public string Notice;
        public string ExtraInfo;
        public string VersionNumber;
        public string Path;
    }
}
