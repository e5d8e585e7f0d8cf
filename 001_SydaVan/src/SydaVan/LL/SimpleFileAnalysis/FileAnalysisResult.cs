/*
 * Seven outcomes numbered 0 to 6, with AnalysedOK at 0 as the default.
 */
namespace SydaVan.LL.SimpleFileAnalysis
{
    public enum FileAnalysisResult
    {
        AnalysedOK = 0,
        EmptyDataFile = 3,
        ErrorInData = 2,
        FieldOverMaxLength = 4,
        IOError = 1,
        TooManyFields = 5,
        UnicodeData = 6
    }
}
