/*
 * Holds the installation-wide default job settings: input files, the chosen mail provider, output,
 * MySQL settings and one settings object per carrier. One shared instance lives in Instance.
 * CurrentDSA picks the chosen DSA from the Royal Mail parameters according to MailProvider.
 * RoyalMailForCurrentDSA and MailmarkForCurrentDSA hand that DSA to the Royal Mail parameters, so
 * RoyalMail must be set before either is read. The XmlInclude attributes let XmlSerializer read
 * and write the listed types where a base-typed member holds them.
 */
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.Database;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.OutputOptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options
{
    [Serializable]
    [XmlInclude(typeof(DHL))]
    [XmlInclude(typeof(TNT))]
    [XmlInclude(typeof(UKMail))]
    [XmlInclude(typeof(TwoDBarcode))]
    public class DefaultOptions
    {
        private static DefaultOptions _instance;
        /// <summary>
        /// The shared defaults of this installation; made empty on first use unless assigned.
        /// </summary>
        [XmlIgnore]
        public static DefaultOptions Instance
        {
            // Assigning null makes the next read create a fresh empty DefaultOptions, so callers
            // never get null back from Instance.
            get => _instance ?? (_instance = new DefaultOptions());
            set => _instance = value;
        }

        /// <summary>
        /// The tray totals of the 5-tray and 2-tray checks.
        /// </summary>
        public TrayCheck Checks5 { get; set; } = new TrayCheck();
        /// <summary>
        /// Both tray checks start as new objects, so they are non-null unless something later
        /// assigns null.
        /// </summary>
        public TrayCheck Checks2 { get; set; } = new TrayCheck();

        // Properties
        private List<InputDataFile> _inputs;
        /// <summary>
        /// Null until assigned; unlike Instance, nothing here creates the list on first read.
        /// </summary>
        public List<InputDataFile> Inputs
        {
            get => _inputs;
            set => _inputs = value;
        }

        private Carrier _mailProvider;
        /// <summary>
        /// The value here decides which branch CurrentDSA takes.
        /// </summary>
        [Category("Sort Provider")]
        public Carrier MailProvider
        {
            get => _mailProvider;
            set => _mailProvider = value;
        }

        [Browsable(false)]
        public RoyalMail RoyalMailForCurrentDSA
        {   
            // CurrentDSA is null whenever MailProvider is none of the three Royal Mail providers,
            // and that null is what the lookup receives; the cast throws InvalidCastException if
            // the lookup returns a non-null object that is not RoyalMail.
            get
            {
                // Throws NullReferenceException when RoyalMail is null.
                return (RoyalMail) _royalMail.getCarrierForDSA(CurrentDSA);
            }
        }

        [Browsable(false)]
        public Mailmark MailmarkForCurrentDSA
        {
            get
            {
                // Same choice as RoyalMailForCurrentDSA, for the Mailmark settings.
                return _royalMail.getMailmarkForDSA(CurrentDSA);
            }
        }

        [Browsable(false)]
        public DSA CurrentDSA
        {
            get
            {
                // With MailProvider set to RM_4STWO, this test fails and the next returns
                // RoyalMail.RM4StwoBarcode.DSAChosen. Any other provider, or null, falls through
                // to null. When a branch matches but RoyalMail is null, the member access throws
                // NullReferenceException.
                if(_mailProvider == MailingCarriers.RoyalMail.RM_Mailmark)
                {
                    return _royalMail.Mailmark.DSAChosen;
                }
                else if (_mailProvider == MailingCarriers.RoyalMail.RM_4STWO)
                {
                    return _royalMail.RM4StwoBarcode.DSAChosen;
                }
                else if(_mailProvider == MailingCarriers.RoyalMail.RM_CBC)
                {
                    return _royalMail.CBC.DSAChosen;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Output, MySQLsettings and the carrier objects below all start null; nothing in this
        /// class creates them.
        /// </summary>
        private OutputOptions.Output _output = null;
        public OutputOptions.Output Output
        {
            get => _output;
            set => _output = value;
        }

        private Database.MySqlSettings _mySql = null;
        [Browsable(true)]
        [Category("Inputs and Output")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public MySqlSettings MySQLsettings
        {
            get => _mySql;
            set => _mySql = value;
        }

        private RoyalMailParameters _royalMail = null;
        public RoyalMailParameters RoyalMail
        {
            get => _royalMail;
            set => _royalMail = value;
        }

        private TNT _tnt = null;
        /// <summary>
        /// The TNT settings object is exposed under the name Whistl, so anything working from
        /// public property names sees it as Whistl.
        /// </summary>
        public TNT Whistl
        {
            get => _tnt;
            set => _tnt = value;
        }

        private UKMail _ukMail = null;
        public UKMail UkMail
        {
            get => _ukMail;
            set => _ukMail = value;
        }

        private SecuredMail _securedMail = null;
        public SecuredMail SecuredMail
        {
            get => _securedMail;
            set => _securedMail = value;
        }

        private Citipost _citipost = null;
        public Citipost Citipost
        {
            get => _citipost;
            set => _citipost = value;
        }

    }
}
