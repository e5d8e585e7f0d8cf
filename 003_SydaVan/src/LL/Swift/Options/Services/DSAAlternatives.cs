/*
 * Holds four Service lists as an expandable grid node that acts as its own TypeConverter: OCR,
 * CBC, Manual and FourteenHundred. Each list is null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

namespace SydaVan.LL.Swift.Options.Services
{
    [Serializable]
    [TypeConverter(typeof(DSAAlternatives))]
    [Description("Expand to change the alternative services for each DSA Sort.")]
    [Browsable(true)]
    public class DSAAlternatives : ExpandableObjectConverter
    {
        private List<Service> _OCR;
        
        private List<Service> _CBC;

        private List<Service> _manual;

        private List<Service> _1400;



        public List<Service> OCR { get; set; }
        /// <summary>
        /// Browsable(false) keeps CBC out of the grid, while code can still use it.
        /// </summary>
        [Browsable(false)]
        public List<Service> CBC { get; set; }

        public List<Service> Manual { get; set; }
        
        /// <summary>
        /// The name is spelled in words because a C# identifier cannot begin with a digit.
        /// </summary>
        public List<Service> FourteenHundred { get; set; }

    }
}
