/*
 * Separated-text reader. Callers set the separator, qualifier and whitespace options, parse
 * records against a HeaderRecord while HasMoreRecords holds, then call Close.
 */
namespace SydaVan.LL.kbCsv
{
    public interface ITextfileParser
    {
        bool PreserveLeadingWhiteSpace { get; set; }
        bool PreserveTrailingWhiteSpace { get; set; }
        char ValueSeparator { get; set; }
        char ValuesQualifier { get; set; }
        bool HasMoreRecords { get; }
        bool PassedFirstRecord { get; set; }
        bool SkipRecord();
        string[] ParseHeaderRecord();
        string[] ParseRecord(HeaderRecord header);
        void Close();
    }
}
