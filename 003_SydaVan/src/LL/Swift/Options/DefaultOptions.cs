/*
 * Holds the application-wide defaults: the selected carrier, the inputs, the output and MySQL
 * settings, and one settings object per carrier. CurrentDSA maps the selected carrier to one of
 * those objects. The XmlInclude attributes let XmlSerializer recognise DHL, TNT, UKMail and
 * TwoDBarcode objects where a base type is declared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Generic;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.IO.Options;
using System.Xml.Serialization;
using SydaVan.LL.Swift.Options.Database;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.OutputOptions;

namespace SydaVan.LL.Swift.Options
{
    [Serializable]
    [XmlInclude(typeof(DHL))]
    [XmlInclude(typeof(TNT))]
    [XmlInclude(typeof(UKMail))]
    [XmlInclude(typeof(TwoDBarcode))]
    public class DefaultOptions
    {
        private List<InputDataFile> _inputs;
        [Category("Sort Provider")]
        public Carrier MailProvider { get; set; }
        /// <summary>
        /// This ignores MailProvider and returns RoyalMail directly, and Browsable(false) keeps it
        /// out of the grid.
        /// </summary>
        [Browsable(false)]
        public RoyalMail RoyalMailForCurrentDSA
        {
            get
            {
                return RoyalMail;
            }
        }

        /// <summary>
        /// This dereferences RoyalMail, so it throws NullReferenceException while RoyalMail is
        /// unset.
        /// </summary>
        [Browsable(false)]
        public Mailmark MailmarkForCurrentDSA
        {
            get
            {
                return RoyalMail.Mailmark;
            }
        }

        /// <summary>
        /// RoyalMail, Citipost and SecuredMail return their own property, while DHL, TNTPost,
        /// UKMail and any other value break out of the switch and fall back to RoyalMail. For
        /// example, MailProvider = Carrier.UKMail yields RoyalMail and not UkMail.
        /// </summary>
        [Browsable(false)]
        public DSA CurrentDSA
        {
            get
            {
                switch (MailProvider)
                {
                    case Carrier.RoyalMail:
                        return RoyalMail;
                    case Carrier.Citipost:
                        return Citipost;
                    case Carrier.DHL:
                        break;
                    case Carrier.SecuredMail:
                        return SecuredMail;
                    case Carrier.TNTPost:
                        break;
                    case Carrier.UKMail:
                        break;
                    default:
                        break;
                }

                return RoyalMail;
            }
        }

        public List<InputDataFile> Inputs { get; set; }

        private Output _output;
        public Output Output { get; set; }
        /// <summary>
        /// Browsable(true) and EditorBrowsable Always keep this group visible both in the grid and
        /// in IntelliSense.
        /// </summary>
        [Browsable(true)]
        [Category("Inputs and Output")]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public MySqlSettings MySQLsettings { get; set; }
        public RoyalMailParameters RoyalMail {get; set;}
        /// <summary>
        /// The TNT-typed settings are exposed under the name Whistl.
        /// </summary>
        public TNT Whistl { get; set; }
        public UKMail UkMail { get; set; }
        public SecuredMail SecuredMail { get; set; }
        public Citipost Citipost { get; set; }
      
    }
}
