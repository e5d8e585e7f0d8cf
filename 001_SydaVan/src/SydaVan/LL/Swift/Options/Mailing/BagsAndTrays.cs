/*
 * Holds three integer limits, one each for bag, tray and bundle, as plain read/write properties
 * that all start at zero. MaximumContentWeights uses it for carrier weights, either directly or
 * through BagsAndTraysAndALPS, which adds an ALPS value.
 */
using System;
using System.ComponentModel;
using SydaVan.IO;
using SydaVan.LL.Swift.Options.Services;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(BagsAndTrays))]
    public class BagsAndTrays : ExpandableObjectConverter
    {
        #region Member variables
        /// <summary>
        /// There is no range check, so zero or negative values are stored as given.
        /// </summary>
        private Int32 _bag;
        private Int32 _tray;
        private Int32 _bundle;
        #endregion

        #region Properties

        public Int32 Bag
        {
            get
            {
                return _bag;
            }
            set
            {
                _bag = value;
            }
        }

        public Int32 Tray
        {
            get
            {
                return _tray;
            }
            set
            {
                _tray = value;
            }
        }

        public Int32 Bundle
        {
            get
            {
                return _bundle;
            }
            set
            {
                _bundle = value;
            }
        }
        #endregion
    }
}
