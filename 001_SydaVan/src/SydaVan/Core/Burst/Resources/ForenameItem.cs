

namespace SydaVan.Core.Burst.Resources
{
    public class ForenameItem :DictionaryDBItem
    {
        //Values	New	Alias	Linedat	Category	Sex	Base	Diminutive	Variants	SwitchIndicator	Group	Display	Seen	ID

        public char Gender
        {
            // First character of the sex column. An empty column throws.
            get { return (Fields[4][0]); }
        }

        public string Base 
        {
            // Fields[5] holds the base name the form derives from.
            get { return (Fields[5]); }
        }
    }
}
