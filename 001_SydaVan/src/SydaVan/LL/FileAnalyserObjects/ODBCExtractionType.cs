/*
 * Numbered 1 to 4, so the default value 0 names no member.
 */
namespace SydaVan.LL.FileAnalyserObjects
{
    public enum ODBCExtractionType
    {
        Table = 1,
        View = 2,
        SqlStatment = 3,
        StoredProc = 4
    }
}
