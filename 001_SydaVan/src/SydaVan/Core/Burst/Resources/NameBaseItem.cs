
/*
 * Exposes the four data columns of a name-base row by position. The key column is not among
 * Fields; it stays in Value.
 */
namespace SydaVan.Core.Burst.Resources
{
    public class NameBaseItem :DictionaryDBItem
    {
        //pattern	Rule	Example	Ref

        public string Pattern
        {
            get { return ( Fields[0] ); }
        }

        public string Rule
        {
            get { return ( Fields[1] ); }
        }

        public string Example
        {
            get { return ( Fields[2] ); }
        }

        public string TimeStamp
        {
            get { return ( Fields[3] ); }
        }
    }
}
