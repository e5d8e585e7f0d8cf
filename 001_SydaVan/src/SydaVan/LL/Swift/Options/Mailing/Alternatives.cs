/*
 * Groups the retail and wholesale alternative settings into one object. The class names itself as
 * its TypeConverter and derives from ExpandableObjectConverter, so a PropertyGrid shows Retail and
 * Wholesale as expandable children.
 */
using System;
using SydaVan.LL.Swift.Options.Services;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(Alternatives))]
    public class Alternatives : ExpandableObjectConverter
    {
        private RetailAlternatives _retail;
        /// <summary>
        /// Exposed as Wholesale, though its type is DSAAlternatives.
        /// </summary>
        private DSAAlternatives _wholesale;
        public RetailAlternatives Retail
        {
            get
            {
                return _retail;
            }
            set
            {
                _retail = value;
            }
        }
        public DSAAlternatives Wholesale
        {
            get
            {
                return _wholesale;
            }
            set
            {
                _wholesale = value;
            }
        }
    }
}
