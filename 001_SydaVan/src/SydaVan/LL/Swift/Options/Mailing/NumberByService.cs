/*
 * Pairs the DSA counts (DSANumberByService) with the Royal Mail counts (RoyalMailNumberByService)
 * for one piece format. Both start null, so readers must assign or check them first.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(NumberByService))]
    public class NumberByService : ExpandableObjectConverter
    {
        #region Member variables

        private DSANumberByService _dsa;
        private RoyalMailNumberByService _royalMail;
        #endregion

        #region Properties

        public DSANumberByService Dsa
        {
            get { return _dsa; }
            set { _dsa = value; }
        }

        public RoyalMailNumberByService RoyalMail
        {
            get { return _royalMail; }
            set { _royalMail = value; }
        }

        #endregion
    }
}
