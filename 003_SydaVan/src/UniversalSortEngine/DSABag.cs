/*
 * Plain data for one bag, in public mutable fields: its code, item count, item counts for each
 * zone, ID, postcode areas, depot and split kind. The area list reference cannot be replaced,
 * though its contents can change.
 */
using System.Collections.Generic;

namespace SydaVan.UniversalSortEngine
{
    public class DSABag
    {
        public string SSC;
        public int BagItems;
        public int ZoneA;
        public int ZoneB;
        public int ZoneC;
        public int ZoneD;
        public int ZoneZ;
        public string BagID;
        public readonly List<string> BagPostcodeArea = new List<string>();
        public SplitIndcators SplitIndicator;
        public string Depot;

        public enum SplitIndcators
        {
            national,
            zonal,
            unsortable
        };
    }
}
