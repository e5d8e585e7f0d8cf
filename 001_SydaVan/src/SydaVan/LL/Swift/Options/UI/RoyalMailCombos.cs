/*
 * Holds two lists, RoyalMailAccount entries and RoyalMailPoster entries. Both start empty, so
 * callers can add without a null check unless a null list is later assigned.
 */
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.Services;
using System.Collections.Generic;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.UI
{
    [System.Serializable]
    [TypeConverter(typeof(RoyalMailCombos))]
    public class RoyalMailCombos : ExpandableObjectConverter
    {
        private List<RoyalMailAccount> _accounts = new List<RoyalMailAccount>();
        public List<RoyalMailAccount> RoyalMailAccounts
        {
            get => _accounts;
            set => _accounts = value;
        }

        private List<RoyalMailPoster> _posters = new List<RoyalMailPoster>();
        public List<RoyalMailPoster> RoyalMailPosters
        {
            get => _posters;
            set => _posters = value;
        }
    }
}
