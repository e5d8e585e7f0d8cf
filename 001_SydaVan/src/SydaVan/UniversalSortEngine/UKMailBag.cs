namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// UKMail Bag Class Definition
    /// </summary>
    public class UKMailBag
    {
        /// <summary>
        /// Items in Zone A
        /// </summary>
        public int ZoneAItems;

        /// <summary>
        /// Items in Zone B
        /// </summary>
        public int ZoneBItems;

        /// <summary>
        /// Items in Zone C
        /// </summary>
        public int ZoneCItems;

        /// <summary>
        /// Items in Zone D
        /// </summary>
        public int ZoneDItems;

        /// <summary>
        /// Items in Zone Z
        /// </summary>
        public int ZoneZItems;

        /// <summary>
        /// Total items in the bag
        /// </summary>
        public int TotalItems;

        /// <summary>
        /// Whether the bag is zonal
        /// </summary>
        public bool Zonal;

        /// <summary>
        /// The SSC of the bag
        /// </summary>
        public string SSC;

        /// <summary>
        /// The bag number within the SSC
        /// </summary>
        public int SSCBagNo;

        /// <summary>
        /// The bag id
        /// </summary>
        public string BagID;
    }
}
