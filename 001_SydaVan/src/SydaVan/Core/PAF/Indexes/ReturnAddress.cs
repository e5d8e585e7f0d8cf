/*
 * Holds a return address on top of FullAddress: the county and house name, a flag for whether each
 * was reinserted, plus settings, burst data and a starting address.
 */
using SydaVan.Core.PAF;

namespace SydaVan.Core.PAF.Indexes
{
    public class ReturnAddress : FullAddress
    {
        private Settings _settings;
        private string _county = null;
        private BurstBase _burstData = null;
        private FullAddress _startingAddress = null;

        public bool CountyReinserted { get; }
        public bool HouseNameReInserted { get; }
        public string County { get => this._county; }
        public string HouseName { get; }
       

    }
}
