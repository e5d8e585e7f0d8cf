namespace SydaVan.Core.Burst.Resources
{
    public class UKRuleItem : DictionaryDBItem
    {

        //Values	New	Alias	Process	Pattern	Formatted	Rule	Ref
        public string Pattern { get { return (this.Fields[4]); } }

        public string Rule { get { return (this.Fields[6]); } }
    }
}
