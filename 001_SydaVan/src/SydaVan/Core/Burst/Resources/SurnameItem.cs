

namespace SydaVan.Core.Burst.Resources
{
    public class SurnameItem : DictionaryDBItem
    {
    //Values	New	Alias	Linedat	Category	Process	Tidy	Master	ID

        /// <summary>Like Types but used for display</summary>
        public override string Tidied
        {
            get
            {
                // "#" means no explicit tidy form, so the upper-cased value is used instead.
                if (Fields[5] != "#")
                    return (Fields[5]);
                else
                    return (ValueUpperCased);
            }
        }
    }
}
