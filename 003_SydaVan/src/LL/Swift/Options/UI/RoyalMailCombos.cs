/*
 * Holds two lists, Royal Mail accounts and posters, as an expandable grid node that serves as its
 * own TypeConverter. Neither list has an initializer, so both are null until assigned.
 */
using SydaVan.LL.Swift.Options.Mailing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.UI
{
    [Serializable]
    [TypeConverter(typeof(RoyalMailCombos))]
    public class RoyalMailCombos : ExpandableObjectConverter
    {
        private List<RoyalMailAccount> _accounts;
        private List<RoyalMailPoster> _posters;

        public List<RoyalMailAccount> RoyalMailAccounts { get; set; }
        public List<RoyalMailPoster> RoyalMailPosters { get; set; }
    }
}
