namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Sortation parameters handed to Setup; the carrier parameter classes (USEDSAParams,
    /// USEMailmarkParams) derive from it.
    /// </summary>
    public class USEParams
    {
        /// <summary>
        /// Most items allocated to one bag before the next bag starts; 0 breaks bags on the
        /// mailsort code only
        /// </summary>
        public int ItemsPerBag;
    }
}
