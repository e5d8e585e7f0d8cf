/*
 * Holds minimum selection counts per piece format, each a NumberByService that splits DSA and
 * Royal Mail counts; Rules.MinimumSelectionSize uses it.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(NumberByPiece))]
    public class NumberByPiece : ExpandableObjectConverter
    {
        #region Member variables
        /// <summary>
        /// Letter and Largeletter are exposed as properties; both start null and must be assigned
        /// before their counts are read.
        /// </summary>
        private NumberByService _letter;
        private NumberByService _largeletter;
        private NumberByService _a3Packet;
        private NumberByService _packet;
        #endregion

        #region Properties
        public NumberByService Letter
        {
            get { return _letter; }
            set { _letter = value; }
        }

        public NumberByService Largeletter
        {
            get { return _largeletter; }
            set { _largeletter = value; }
        }
        #endregion
    }
}
