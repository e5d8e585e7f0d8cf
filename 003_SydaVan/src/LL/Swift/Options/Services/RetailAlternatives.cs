/*
 * Holds four Service lists for retail sorts as an expandable grid node that acts as its own
 * TypeConverter: LowOCR, LowBarCode, High and LowManual. None of the lists has an initializer, so
 * each is null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace SydaVan.LL.Swift.Options.Services
{
    [Serializable]
    [TypeConverter(typeof(RetailAlternatives))]
    [Description("Expand to change the alternative services for each Retail Sort.")]
    [Browsable(true)]
    public class RetailAlternatives : ExpandableObjectConverter
    {
        private List<Service> _lowOCR;
        private List<Service> _lowBarCode;
        private List<Service> _high;

        private List<Service> _lowManual;

        public List<Service> LowOCR { get; set; }

        public List<Service> LowBarCode { get; set; }
        public List<Service> High { get; set; }
        
        public List<Service> LowManual { get; set; }
       
    }
}
