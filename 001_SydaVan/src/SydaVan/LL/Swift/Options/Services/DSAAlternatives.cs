/*
 * Holds four lists of Service alternatives: OCR, CBC, Manual and FourteenHundred, each null until
 * set. The class is its own expandable converter. Browsable(false) keeps CBC out of the property
 * grid without changing how it is stored.
 */
using System.Collections.Generic;
using System.ComponentModel;


namespace SydaVan.LL.Swift.Options.Services
{
    [System.Serializable]
    [TypeConverter(typeof(DSAAlternatives))]
    [Description("Expand to change the alternative services for each DSA Sort.")]
    [Browsable(true)]
    public class DSAAlternatives : ExpandableObjectConverter
    {
        private List<Service> _OCR;
        public List<Service> OCR { get => _OCR; set => _OCR = value; }

        private List<Service> _CBC;
        [Browsable(false)]
        public List<Service> CBC { get => _CBC; set => _CBC = value; }

        private List<Service> _manual;
        public List<Service> Manual { get => _manual; set => _manual = value; }

        /// <summary>
        /// FourteenHundred stores its list in the field named _1400.
        /// </summary>
        private List<Service> _1400;
        public List<Service> FourteenHundred { get => _1400; set => _1400 = value; }

    }
}
