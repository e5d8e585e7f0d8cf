/*
 * Holds this DSA's sort settings as auto-properties that keep whatever value they are given. These
 * are customer, poster, carrier and UCID strings in national and zonal pairs, a sender, a mailing
 * house address object, an agency flag, a collection date and a split type taken from the sort
 * engine's DSA parameters.
 */
using System;
using System.ComponentModel;
using SydaVan.UniversalSortEngine;

namespace SydaVan.LL.Swift.Options.DSAs
{
    [Serializable()]
    [TypeConverter(typeof(OnePost))]
    [Category("Sort")]
    [Description("Expand to change the OnePost settings for the application.")]
    [Browsable(true)]
    public class OnePost : DSA
    {

        private OnePostMailingHouse _mailingHouse;
        public String OnePostCustomerNational { get; set; }
        public String OnePostCustomerZonal { get; set; }
        public String OnePostPosterNational { get; set; }
        public String OnePostPosterZonal { get; set; }
        public String OnePostCarrierNational { get; set; }
        public String OnePostCarrierZonal { get; set; }
        public String OnePostUcidNational { get; set; }
        public String OnePostUcidZonal { get; set; }
        public OnePostMailingHouse MailingHouseAddress { get; set; }

        /// <summary>
        /// Who sent the mail.
        /// </summary>
        public String OnePostSender { get; set; }

        /// <summary>
        /// Browsable(false) hides both bag start numbers from the property grid, so they are set
        /// only from code and never by the user.
        /// </summary>
        [Browsable(false)]
        public int OnePostNationalBagStart { get; set; }

        [Browsable(false)]
        public int OnePostZonalBagStart { get; set; }

        public bool OnePostAgency { get; set; }
        
        /// <summary>
        /// Left unset, this stays at DateTime.MinValue.
        /// </summary>
        public DateTime CollectionDate { get; set; }
        public USEDSAParams.DSASplitTypes SplitType { get; set; }
    }
}
