/*
 * Settings classes shown and edited in a PropertyGrid. Each class derives from
 * ExpandableObjectConverter, directly or through DSA, and its TypeConverter attribute names a
 * class of this file, so it appears as an expandable node. RoyalMailParameters holds job-wide
 * values, including common RoyalMail and Mailmark settings. DSA and its subclasses DHL,
 * SecuredMail, TNT and UKMail hold their own, and getCarrierForDSA and getMailmarkForDSA choose
 * between the two.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.LL.Swift.Options.DSAs
{
    /// <summary>
    /// Plain holder of a name, three address lines, town, postcode and phone number; no value is
    /// checked or required.
    /// </summary>
    [Serializable]
    [Description("Expand to change the default OnePost Mailing House settings")]
    [TypeConverter(typeof(OnePostMailingHouse))]
    [Browsable(true)]
    public class OnePostMailingHouse : ExpandableObjectConverter
    {
        private string _onePostMailingHouseName;
        private string _onePostAddress1;
        private string _onePostAddress2;
        private string _onePostAddress3;
        private string _onePostTown;
        private string _onePostPostcode;
        private string _onePostPhoneNumber;

        public string OnePostMailingHouseName { get => _onePostMailingHouseName; set => _onePostMailingHouseName = value; }
        public string OnePostAddress1 { get => _onePostAddress1; set => _onePostAddress1 = value; }
        public string OnePostAddress2 { get => _onePostAddress2; set => _onePostAddress2 = value; }
        public string OnePostAddress3 { get => _onePostAddress3; set => _onePostAddress3 = value; }
        public string OnePostTown { get => _onePostTown; set => _onePostTown = value; }
        public string OnePostPostcode { get => _onePostPostcode; set => _onePostPostcode = value; }
        public string OnePostPhoneNumber { get => _onePostPhoneNumber; set => _onePostPhoneNumber = value; }
    }
}

namespace SydaVan.LL.Swift.Options.DSAs
{
    /// <summary>
    /// Job-wide settings whose RoyalMail and Mailmark act as defaults, used whenever the DSA passed
    /// to getCarrierForDSA or getMailmarkForDSA has none of its own.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(RoyalMailParameters))]
    [Category("Sort")]
    [Description("Expand to change the Royal Mail settings for the application.")]
    [Browsable(true)]
    public class RoyalMailParameters : ExpandableObjectConverter
    {
        private bool _earlyRoyalMailXml;
        private bool _deferredDelivery;
        private DateTime _cdDate;
        private RoyalMailForDsa _royalMail;
        private Special _special;
        private RoyalMailAccount _account;
        private RoyalMailPoster _poster;
        private string _cellRef;
        private DateTime _postingDate;
        private Mailmark _mailmark;

        public bool EarlyRoyalMailXml { get => _earlyRoyalMailXml; set => _earlyRoyalMailXml = value; }
        public Special Special { get => _special; set => _special = value; }
        /// <summary>
        /// Labelled "Common" in the grid, as DSA labels its own RoyalMail property.
        /// </summary>
        [DisplayName("Common")]
        public RoyalMailForDsa RoyalMail { get => _royalMail; set => _royalMail = value; }
        [Browsable(true)]
        public RoyalMailAccount Account { get => _account; set => _account = value; }
        public bool DeferredDelivery { get => _deferredDelivery; set => _deferredDelivery = value; }
        public DateTime CDdate { get => _cdDate; set => _cdDate = value; }
        /// <summary>
        /// XmlElement makes XmlSerializer write Poster as a child element named after the property.
        /// </summary>
        [XmlElement]
        public RoyalMailPoster Poster { get => _poster; set => _poster = value; }
        public string CellReference { get => _cellRef; set => _cellRef = value; }
        public DateTime PostingDate { get => _postingDate; set => _postingDate = value; }
        /// <summary>
        /// Category groups this under "Mailmark" when the grid is sorted by category.
        /// </summary>
        [Browsable(true)]
        [Category("Mailmark")]
        public Mailmark Mailmark { get => _mailmark; set => _mailmark = value; }
        /// <summary>
        /// The 4-state and CBC barcode settings, each with the DSA chosen for that kind of mailing.
        /// </summary>
        public Mailmark RM4StwoBarcode { get; set; }
        public Mailmark CBC { get; set; }

        /// <summary>
        /// The Royal Mail settings that apply for the given DSA: the DSA's own when it has them,
        /// else these parameters' common settings.
        /// </summary>
        public RoyalMail getCarrierForDSA(DSA dsa)
        {
            // The cast applies to the DSA's value only; when dsa is null, or its RoyalMail is
            // null, the result is this object's _royalMail, so a DSA with no settings of its own
            // gets the common ones.
            return (RoyalMail)dsa?.RoyalMail ?? _royalMail;
        }

        /// <summary>
        /// The Mailmark settings that apply for the given DSA, chosen as in getCarrierForDSA.
        /// </summary>
        public Mailmark getMailmarkForDSA(DSA dsa)
        {
            // Same fallback as above: a null dsa, or one with a null Mailmark, gives _mailmark;
            // RM4StwoBarcode and CBC are not consulted.
            return dsa?.Mailmark ?? _mailmark;
        }
    }
}

namespace SydaVan.LL.Swift.Options.DSAs
{
    /// <summary>
    /// Inherits the cost codes, mailing reference and per-DSA RoyalMail and Mailmark from DSA, and
    /// adds meter, contact, campaign and customer reference strings and a hub-sort flag.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DHL))]
    [Category("Sort")]
    [Description("Expand to change the DHL settings for the application.")]
    [Browsable(true)]
    public class DHL : DSA
    {
        private string _meterNumber;
        private string _contactId;
        private string _mailingCampaign;
        private string _customerRef;
        private bool _applyHubSort;

        public bool ApplyHubSort { get => _applyHubSort; set => _applyHubSort = value; }
        public string ContactId { get => _contactId; set => _contactId = value; }
        public string CustomerRef { get => _customerRef; set => _customerRef = value; }
        public string MailingCampaign { get => _mailingCampaign; set => _mailingCampaign = value; }
        public string MeterNumber { get => _meterNumber; set => _meterNumber = value; }
    }
}

namespace SydaVan.LL.Swift.Options.DSAs
{
    /// <summary>
    /// Base of DHL, SecuredMail, TNT and UKMail: cost codes, mailing reference, a machinable flag,
    /// and RoyalMail and Mailmark values that, when not null, replace the common ones in
    /// RoyalMailParameters.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DSA))]
    [Description("Expand to change the DSA settings for the application.")]
    [Browsable(true)]
    public class DSA : ExpandableObjectConverter
    {
        private string _mailingReference;
        private string _costCode2;
        private string _costCode1;
        private string _costCode3;
        private string _costCode4;
        private bool _machinable;
        private Mailmark _mailmark;
        private RoyalMailForDsa _royalMail;

        public string CostCode1 { get => _costCode1; set => _costCode1 = value; }
        public string CostCode2 { get => _costCode2; set => _costCode2 = value; }
        public string CostCode3 { get => _costCode3; set => _costCode3 = value; }
        public string CostCode4 { get => _costCode4; set => _costCode4 = value; }
        public bool Machinable { get => _machinable; set => _machinable = value; }
        public string MailingReference { get => _mailingReference; set => _mailingReference = value; }
        [DisplayName("Common")]
        public RoyalMailForDsa RoyalMail { get => _royalMail; set => _royalMail = value; }
        public bool UndersizeContainersAsSTL { get; set; }
        public bool LockPAM1400UndersizeContainersasSTL { get; set; }
        [Category("Mailmark")]
        public Mailmark Mailmark { get => _mailmark; set => _mailmark = value; }

        /// <summary>
        /// Browsable(false) hides NaturalUcid from the PropertyGrid only; it stays a public
        /// read/write property, and EnforcedUcid below stays visible.
        /// </summary>
        [Browsable(false)]
        public string NaturalUcid { get; set; }
        public string EnforcedUcid { get; set; }
    }
}

namespace SydaVan.LL.Swift.Options.DSAs
{
    /// <summary>
    /// Adds a tray selection size, a rerun choice for when the tray size is not met, rerun and
    /// zonal flags, and a collection date to DSA.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(SecuredMail))]
    [Category("Sort")]
    [Description("Expand to change the Secured Mail settings for the application.")]
    [Browsable(true)]
    public class SecuredMail : DSA
    {
        private int _averageTrySelectionSize;
        private ReRunAs _reRunAsIfTraySizeNotMet;
        private bool _rerun;
        private bool _zonal;
        private DateTime _collectionDate;

        public int AverageTraySelectionSize { get => _averageTrySelectionSize; set => _averageTrySelectionSize = value; }
        public ReRunAs ReRunAsIfTraySizeNotMet { get => _reRunAsIfTraySizeNotMet; set => _reRunAsIfTraySizeNotMet = value; }
        public bool Rerun { get => _rerun; set => _rerun = value; }
        public bool Zonal { get => _zonal; set => _zonal = value; }

        public DateTime CollectionDate { get => _collectionDate; set => _collectionDate = value; }
    }
}

namespace SydaVan.LL.Swift.Options.DSAs
{
    /// <summary>
    /// The grid text and property names say Whistl, while the class and fields say TNT.
    /// XmlSerializer writes property names and binary serialization writes field names, so renaming
    /// either side changes a different stored form.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DHL))]
    [Category("Sort")]
    [Description("Expand to change the Whistl settings for the application.")]
    [Browsable(true)]
    public class TNT : DSA
    {
        private TntService _tntService;
        private string _account;
        private string _mailingHouse;
        private string _collectionDepot;
        private bool _useTNTFileNamingConvention;
        private DateTime _collectionDate;
        private string _purchaseOrder;
        private bool _zonal;

        public TntService WhistlService { get => _tntService; set => _tntService = value; }
        public string Account { get => _account; set => _account = value; }
        public string MailingHouse { get => _mailingHouse; set => _mailingHouse = value; }
        public string CollectionDepot { get => _collectionDepot; set => _collectionDepot = value; }

        public string PO { get => _purchaseOrder; set => _purchaseOrder = value; }
        public bool UseWhistlFileNamingConvention { get => _useTNTFileNamingConvention; set => _useTNTFileNamingConvention = value; }

        public bool Zonal { get => _zonal; set => _zonal = value; }

        /// <summary>
        /// Hidden from the grid but still a public read/write property.
        /// </summary>
        [Browsable(false)]
        public DateTime CollectionDate { get => _collectionDate; set => _collectionDate = value; }
    }
}

namespace SydaVan.LL.Swift.Options.DSAs
{
    /// <summary>
    /// Adds an account, a reject tariff and a DSASplitTypes value from UniversalSortEngine to DSA;
    /// CollectionDate and Zonal are hidden from the grid.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DHL))]
    [Category("Sort")]
    [Description("Expand to change the UK Mail settings for the application.")]
    [Browsable(true)]
    public class UKMail : DSA
    {
        private string _account;
        private UKMailRejectTariff _rejectTariff;
        private DateTime _collectionDate;
        private bool _zonal;

        public string Account { get => _account; set => _account = value; }
        public UKMailRejectTariff RejectTariff { get => _rejectTariff; set => _rejectTariff = value; }
        [Browsable(false)]
        public DateTime CollectionDate { get => _collectionDate; set => _collectionDate = value; }
        [Browsable(false)]
        public bool Zonal { get => _zonal; set => _zonal = value; }

        public UniversalSortEngine.USEDSAParams.DSASplitTypes SplitType { get; set; }
    }
}
