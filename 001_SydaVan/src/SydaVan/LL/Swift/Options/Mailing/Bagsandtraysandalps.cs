/*
 * Extends BagsAndTrays with a fourth integer limit, ALPS, so the Royal Mail, CitiPost and Secured
 * Mail weight sets carry four values.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
   [Serializable]
    [TypeConverter(typeof(BagsAndTraysAndALPS))]
    public class BagsAndTraysAndALPS : BagsAndTrays
    {
        private Int32 _aLPS;
        
        public Int32 ALPS
        {
            get
            {
                return _aLPS;
            }
            set
            {
                _aLPS = value;
            }
        }
    }
}
