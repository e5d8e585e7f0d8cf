/*
 * Holds one job's settings: file path, input files, mail provider, output, Royal Mail parameters,
 * seed definition, chosen DSA and the PAM approval flag. SystemSettings is static and shared by
 * every instance, and Defaults reads DefaultOptions.Instance; both carry XmlIgnore, so neither is
 * written with the job. Zonal and GetRelevantRoyalMail derive their values from Dsa. The
 * XmlInclude list lets XmlSerializer handle the listed carrier types when a base-typed member
 * holds them.
 */
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.LL.Swift.Options.OutputOptions;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options
{
    [System.Serializable]
    [XmlInclude(typeof(DHL))]
    [XmlInclude(typeof(TNT))]
    [XmlInclude(typeof(UKMail))]
    [XmlInclude(typeof(SecuredMail))]
    [XmlInclude(typeof(Citipost))]
    [XmlInclude(typeof(OnePost))]
    public class UserOptions
    {
        /// <summary>
        /// The installation's settings, shared by every job (the sort reads them here).
        /// </summary>
        [XmlIgnore]
        public static SystemSettings SystemSettings { get; set; } = new SystemSettings();

        /// <summary>
        /// The installation's settings as a list (one entry) and the shared defaults, for the
        /// controls that edit a job; not written with the job.
        /// </summary>
        [XmlIgnore]
        public List<SystemSettings> Systems => new List<SystemSettings> { SystemSettings };
        /// <summary>
        /// Each read returns DefaultOptions.Instance, creating it if absent; it is the shared
        /// object, so changes made through it reach every job.
        /// </summary>
        [XmlIgnore]
        public DefaultOptions Defaults => DefaultOptions.Instance;

        // Properties

        private string mFilepath;

        /// <summary>
        /// Null until assigned; nothing in this class sets or checks the path.
        /// </summary>
        public string Filepath { get => mFilepath; set => mFilepath = value; }

        private List<InputDataFile> _inputs;
        public List<InputDataFile> Inputs
        {
            get => _inputs;
            set => _inputs = value;
        }

        private Carrier _mailProvider;
        public Carrier MailProvider
        {
            get => _mailProvider;
            set => _mailProvider = value;
        }

        private OutputOptions.Output _output;
        public Output Output
        {
            get => _output;
            set => _output = value;
        }

        private RoyalMailParameters _royalMail;
        public RoyalMailParameters RoyalMail
        {
            get => _royalMail;
            set => _royalMail = value;
        }

        private SeedDefinition mSeedsDefinition;

        public SeedDefinition SeedsDefinition { get => mSeedsDefinition; set => mSeedsDefinition = value; }

        private DSA _dsa;
        public DSA Dsa
        {
            get => _dsa;
            set => _dsa = value;
        }

        /// <summary>
        /// Starts false and changes only when a caller sets it.
        /// </summary>
        private bool mPamApproved = false;
        public bool PamApproved
        {
            get => mPamApproved;
            set => mPamApproved = value;
        }

        public bool Zonal
        {
            get
            {
                // The is checks also match subclasses of these types, and a null Dsa gives false;
                // for example, a Dsa holding a UKMail gives true, and any other type gives false.
                if (_dsa is TNT || _dsa is UKMail || _dsa is SecuredMail) { return true; }
                else { return false; }
            }
        }

        /// <summary>
        /// Evaluated on each read. It throws NullReferenceException when RoyalMail is null. The
        /// cast throws InvalidCastException if the lookup returns a non-null object that is not
        /// RoyalMail; a null result passes through as null.
        /// </summary>
        public RoyalMail GetRelevantRoyalMail => (RoyalMail) RoyalMail.getCarrierForDSA(Dsa);
    }
}
