
/*
 * Names the two data columns of a social-status row by position.
 */
namespace SydaVan.Core.Burst.Resources
{
    public class SocStatItem : DictionaryDBItem
    {
        public string SocStatus 
        { 
            get { return( Fields[0] ); }
        }

        public string Description
        {
            get { return( Fields[1] ); }
        }
    }
}
