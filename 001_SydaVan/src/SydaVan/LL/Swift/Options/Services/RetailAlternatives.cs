/*
 * Holds four lists of Service alternatives: LowOCR, LowBarCode, High and LowManual, each null
 * until set. The class is its own expandable converter, so a property grid can open every list.
 */
using System.Collections.Generic;
using System.ComponentModel;


namespace SydaVan.LL.Swift.Options.Services
{
    [System.Serializable]
    [TypeConverter(typeof(RetailAlternatives))]
    [Description("Expand to change the alternative services for each Retail Sort.")]
    [Browsable(true)]
    public class RetailAlternatives : ExpandableObjectConverter
    {
        private List<Service> _lowOCR;
        public List<Service> LowOCR { get => _lowOCR; set => _lowOCR = value; }

        private List<Service> _lowBarCode;
        public List<Service> LowBarCode { get => _lowBarCode; set => _lowBarCode = value; }

        private List<Service> _high;
        public List<Service> High { get => _high; set => _high = value; }

        private List<Service> _lowManual;
        public List<Service> LowManual { get => _lowManual; set => _lowManual = value; }

    }
}
