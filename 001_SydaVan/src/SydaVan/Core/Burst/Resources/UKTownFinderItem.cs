using System;


namespace SydaVan.Core.Burst.Resources
{
    public class UKTownFinderItem : DictionaryDBItem

    {
        //Values	New	Alias	Linedat	Finder	UP	PreSuf	Type	Start	End	Ref

        public string Pattern { get { return ( this.Fields[4] ); } }
        public string Type { get { return ( this.Fields[7] ); } }
    }
}
