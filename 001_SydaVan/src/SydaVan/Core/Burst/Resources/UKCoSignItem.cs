using System;


namespace SydaVan.Core.Burst.Resources
{
    public class UKCoSignItem : DictionaryDBItem
    {
    //Values	New	Alias	Linedat	Type	Tidies	Category	Process	Seen	ID
    public string Tidies { get { return (this.Fields[5]); } }
    }
}
