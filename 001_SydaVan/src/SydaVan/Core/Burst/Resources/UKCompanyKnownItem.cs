/*
 * Company is the sixth data column, and Styles is the eighth.
 */
namespace SydaVan.Core.Burst.Resources
{
    public class UKCompanyKnownItem : DictionaryDBItem
    {
        public string Company { get { return(Fields[5]); } }
        
        public override string Tidied
        {
            get
            {
                // A "#" in the seventh data column means no tidy form is given, so the upper-cased
                // key is returned. Any other text is returned as the tidy form.
                if (Fields[6] != "#")
                    return (Fields[6]);
                else
                    return (ValueUpperCased);
            }
        }

        public string Styles { get { return(this.Fields[7]); } }
   }
}
