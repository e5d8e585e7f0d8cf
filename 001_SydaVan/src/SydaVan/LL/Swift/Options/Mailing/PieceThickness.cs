/*
 * Holds a maximum thickness for each piece format as a double, for use by
 * Rules.MaximumItemThickness. Values are stored as given, and no unit or range is enforced.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(PieceThickness))]
    public class PieceThickness : ExpandableObjectConverter
    {
        #region Member variables
        private double _letter;
        private double _largeLetter;
        #endregion

        #region Properties


        public double Letter
        {
            get { return _letter; }
            set { _letter = value; }
        }

        public double LargeLetter
        {
            get { return _largeLetter; }
            set { _largeLetter = value; }
        }
        #endregion
    }
}
