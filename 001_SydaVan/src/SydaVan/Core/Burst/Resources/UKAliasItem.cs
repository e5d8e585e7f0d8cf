using System;


namespace SydaVan.Core.Burst.Resources
{
    public class UKAliasItem : DictionaryDBItem
    {

    //Values	New	Alias	Linedat	AliasType	ValueType	Values	Aliases
    public string Value { get { return (this.Fields[6]); } }
    public string Aliases { get { return (this.Fields[7]); } }

    /// <summary>
    /// Type and Category are Fields[4] and Fields[5].
    /// </summary>
    public string Type { get { return (Fields[4]); } }


    public string Category { get { return (Fields[5]); } }


    }
}
