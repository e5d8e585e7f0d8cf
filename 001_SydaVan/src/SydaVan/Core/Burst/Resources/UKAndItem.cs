namespace SydaVan.Core.Burst.Resources
{
    public class UKAndItem : DictionaryDBItem
    {
    //Values	New	Alias	Process	Replace
    public string Value { get { return (this.Fields[3]); } }


    }
}
