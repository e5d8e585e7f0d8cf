/*
 * Holds four integer counts for Royal Mail services: LowOCR, High, LowMailmark and LowManual.
 * Int32 and int name the same type here. All four start at zero and are stored without range
 * checks, so nothing stops a low value from exceeding High.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(RoyalMailNumberByService))]
    public class RoyalMailNumberByService : ExpandableObjectConverter
    {
        #region Member variables

        private Int32 _lowOCR;
        private Int32 _high;
        private Int32 _lowMailmark;
        private int _lowManual;

        public int LowOCR
        {
            get { return _lowOCR; }
            set { _lowOCR = value; }
        }

        public int High
        {
            get { return _high; }
            set { _high = value; }
        }

        public int LowMailmark
        {
            get { return _lowMailmark; }
            set { _lowMailmark = value; }
        }

        public int LowManual
        {
            get { return _lowManual; }
            set { _lowManual = value; }
        }
        #endregion
    }
}
