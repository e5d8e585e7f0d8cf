namespace SydaVan.Core.Burst.Resources
{
    public class DomainInfoItem : DictionaryDBItem
    {
        //New	ProcessType	Domain	Affirmative	Rec	Values	Description
        public string Domain
        {
            // Indices skip columns in the header: Domain is Fields[2], Description Fields[5].
            get { return ( Fields[2] ); }
        }

        public string Description
        {
            get { return ( Fields[5] ); }
        }
    }
}
