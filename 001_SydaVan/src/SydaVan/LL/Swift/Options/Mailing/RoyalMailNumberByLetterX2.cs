/*
 * Holds Royal Mail counts for two formats, letter and large letter, each a
 * RoyalMailNumberByService; Rules.TrayAverageSelectionSize uses it. Both start null until
 * assigned.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(RoyalMailNumberByLetterX2))]
    public class RoyalMailNumberByLetterX2 : ExpandableObjectConverter
    {
        #region Member variables
        private RoyalMailNumberByService _letter;
        private RoyalMailNumberByService _largeletter;
        #endregion

        #region Properties
        public RoyalMailNumberByService Letter
        {
            get { return _letter; }
            set { _letter = value; }
        }

        public RoyalMailNumberByService Largeletter
        {
            get { return _largeletter; }
            set { _largeletter = value; }
        }
        #endregion
    }
}
