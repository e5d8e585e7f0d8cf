/*
 * Holds this DSA's sort settings as independent auto-properties: national and zonal account and
 * UCID strings, mailing house and printer details, an integer Xoffset and two dates. A property
 * grid shows them under the Sort category, and nothing checks a value when it is assigned.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.DSAs
{
    [Serializable()]
    [TypeConverter(typeof(Citipost))]
    [Category("Sort")]
    [Description("Expand to change the Citipost settings for the application.")]
    [Browsable(true)]
    public class Citipost : DSA
    {
        private String _mailingHouse;
        private DateTime _collectionDate;
        private String _whistlNationalAccount;
        private String _whistlZonalAccount;
        private String _printerSoftware;
        private String _printerPort;
        private int _xOffset;
        public String WhistlNationalAccount { get; set; }
        public String WhistlZonalAccount { get; set; }
        public String MailingHouse { get; set; }
        public String PrinterSoftware { get; set; }
        public String PrinterPort { get; set; }
        public int Xoffset { get; set; }
        /// <summary>
        /// An unset date stays at DateTime.MinValue, so readers cannot tell it apart from a date
        /// that was set to that minimum.
        /// </summary>
        public DateTime CollectionDate { get; set; }
        public DateTime ResponsibleMailRemovalDate { get; set; }
        public String UcidNational { get; set; }
        public String UcidZonal { get; set; }


    }
}
