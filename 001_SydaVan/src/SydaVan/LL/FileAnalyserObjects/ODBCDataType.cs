/*
 * Numbered 1 to 12 with no zero member, so default(ODBCDataType) is 0 and matches no name.
 */
namespace SydaVan.LL.FileAnalyserObjects
{
    public enum ODBCDataType
    {
        Excel = 1,
        Access = 2,
        dBase = 3,
        FoxPro = 4,
        Paradox = 5,
        SQL = 6,
        Oracle = 7,
        Bespoke = 8,
        Predefined = 9,
        SQLite = 10,
        Xml = 11,
        MySQL = 12
    }
}
