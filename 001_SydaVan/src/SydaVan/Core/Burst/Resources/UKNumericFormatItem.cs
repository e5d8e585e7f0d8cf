/*
 * Token is the first character of the second data column, so an empty column throws.
 */
using System;


namespace SydaVan.Core.Burst.Resources
{
    public class UKNumericFormatItem : DictionaryDBItem
    {
        //pattern	Type

        public string Pattern
        {
            get { return ( Fields[0] ); }
        }

        public char Token
        {
            get { return ( Fields[1][0] ); }
        }
    }
}
