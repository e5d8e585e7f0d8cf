
namespace SydaVan.Core.Burst.Resources
{
    public class TLDItem :DictionaryDBItem
    {
        //Values	New	Alias	Linedat	Category	TLD	Type	Description	UP	PreSuf	Start	End	Ref

        public string TLD { get { return(this.Fields[4]); } }
        /// <summary>
        /// The TLD, type and description columns are Fields[4], [5] and [6].
        /// </summary>
        public string Description { get { return(this.Fields[6]); } }
        public string Type { get { return(this.Fields[5]); } }
        public string Category { get { return(this.Fields[3]); } }

    }
}
