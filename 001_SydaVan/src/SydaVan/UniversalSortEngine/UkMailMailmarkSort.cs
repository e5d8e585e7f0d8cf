using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Interface to allow access to USESortUKMailMailmark Class properties and methods
    /// </summary>
    public interface IUSESortUKMailMailmark : IUSESortDSAMailmark
    {
        #region Methods

        /// <summary>
        /// Generates a XML report to the path specified
        /// </summary>
        /// <param name="path">Full path and filename of the report</param>
        /// <param name="simple">Set to true to generate a bags only report</param>
        void UKMailReport(string path, bool simple);

        /// <summary>
        /// Gets a Stream containing the XML data of the sort
        /// </summary>
        /// <returns>Stearm containing the xml</returns>
        Stream UKMailXml();

        /// <summary>
        /// A UKMail Bagfile for the current sort
        /// </summary>
        /// <param name="path">Path to write the output file to</param>
        /// <param name="simple">Set to treu generate a simple bagfile comprose of the UKMail header/trailer</param>
        /// <param name="appendDefaultFilename">Set to true to generated an auto named bagfile based on the sort details</param>
        /// <returns>Filename of the generated bagfile</returns>
        string GenerateUKMailBagFile(string path, bool simple, bool appendDefaultFilename);
        #endregion
    }
    /// <summary>
    /// Defines the methods and properties available from the USESortWhistl Sort Class
    /// </summary>
    public interface IUSESortWhistl : IUSESortDSA
    {
        #region Methods

        /// <summary>
        /// Gets a stream containing an XML output of the sort
        /// </summary>
        /// <returns>Stream containing the XML</returns>
        Stream WhistlXML();

        /// <summary>
        /// Calculates the Whistl column 24 output fro each item
        /// </summary>
        /// <param name="zonal">Set to true to calulate zonal codes</param>
        /// <returns>Whistl code</returns>
        string WhistlFileCodeGeneration(bool zonal = false);

        /// <summary>
        /// Generates a Whistl Upload file
        /// </summary>
        /// <param name="filename">filename to write to</param>
        /// <param name="generateLabelName">Set to true to auto generate filenames based on the user filename</param>
        /// <returns>Array of generated file names</returns>
        string[] GenerateWhistlUploadFile(string filename, bool generateLabelName);

        /// <summary>
        /// Generates a Whistl Bag File
        /// </summary>
        /// <param name="filename">filename to write to</param>
        /// <param name="generateLabelName">Set to true to auto generate filenames based on the user filename</param>
        /// <returns>Array of generated file names</returns>
        string[] GenerateWhistlBagFile(string filename, bool generateLabelName);

        /// <summary>
        /// Generate A Whistl Pre-Receipt Details File
        /// </summary>
        /// <param name="filename">filename to write to</param>
        /// <param name="generateLabelName">Set to true to auto generate filenames based on the user filename</param>
        /// <returns>Array of generated file names</returns>
        string[] GenerateWhistlPRDFile(string filename, bool generateLabelName);

        /// <summary>
        /// Geneate a Whistl Segregation File
        /// </summary>
        /// <param name="filename">filename to write to</param>
        /// <param name="generateLabelName">Set to true to auto generate filenames based on the user filename</param>
        /// <returns>Array of generated file names</returns>
        string[] GenerateWhistlSecFile(string filename, bool generateLabelName);

        /// <summary>
        /// Calculates a list of format combination codes
        /// </summary>
        /// <returns>Array containing the valid format codes</returns>
        string[] WhistlFormatCodes();
        #endregion
    }

    /// <summary>
    /// Defines the methods and properties available from the USESortWhistlMailmark Sort Class
    /// </summary>
    public interface IUSESortWhistlMailmark : IUSESortDSAMailmark
    {
        #region Methods

        /// <summary>
        /// Gets a stream containing an XML output of the sort
        /// </summary>
        /// <returns>Stream containing the XML</returns>
        Stream WhistlXML();

        /// <summary>
        /// Calculates the Whistl column 24 output fro each item
        /// </summary>
        /// <param name="zonal">Set to true to calulate zonal codes</param>
        /// <returns>Whistl code</returns>
        string WhistlFileCodeGeneration(bool zonal = false);

        /// <summary>
        /// Generates a Whistl Upload file
        /// </summary>
        /// <param name="filename">filename to write to</param>
        /// <param name="generateLabelName">Set to true to auto generate filenames based on the user filename</param>
        /// <returns>Array of generated file names</returns>
        string[] GenerateWhistlUploadFile(string filename, bool generateLabelName);

        /// <summary>
        /// Generates a Whistl Bag File
        /// </summary>
        /// <param name="filename">filename to write to</param>
        /// <param name="generateLabelName">Set to true to auto generate filenames based on the user filename</param>
        /// <returns>Array of generated file names</returns>
        string[] GenerateWhistlBagFile(string filename, bool generateLabelName);

        /// <summary>
        /// Generate A Whistl Pre-Receipt Details File
        /// </summary>
        /// <param name="filename">filename to write to</param>
        /// <param name="generateLabelName">Set to true to auto generate filenames based on the user filename</param>
        /// <returns>Array of generated file names</returns>
        string[] GenerateWhistlPRDFile(string filename, bool generateLabelName);

        /// <summary>
        /// Geneate a Whistl Segregation File
        /// </summary>
        /// <param name="filename">filename to write to</param>
        /// <param name="generateLabelName">Set to true to auto generate filenames based on the user filename</param>
        /// <returns>Array of generated file names</returns>
        string[] GenerateWhistlSecFile(string filename, bool generateLabelName);

        /// <summary>
        /// Calculates a list of format combination codes
        /// </summary>
        /// <returns>Array containing the valid format codes</returns>
        string[] WhistlFormatCodes();
        #endregion
    }

    /// <summary>
    /// UniversalSortEngine Poll Bag Class Definition
    /// </summary>
    public class PollBag
    {
        /// <summary>
        /// Internal, so only code in this assembly can read or set the key; outside callers see an
        /// empty PollBag.
        /// </summary>
        internal string BagKey;

        /// <summary>
        /// Route the bag belongs to. Internal like the other PollBag fields.
        /// </summary>
        internal string BagRoute;

        /// <summary>
        /// Hub the bag belongs to.
        /// </summary>
        internal string BagHub;

        /// <summary>
        /// Depot the bag belongs to.
        /// </summary>
        internal string BagDepot;

        /// <summary>
        /// The Volume Allocated
        /// </summary>
        internal int ItemCount;
    }

    /// <summary>
    /// A class which is used to read/write the polllist data to a temporary protobuf file for performance reasons
    /// </summary>
    [ProtoContract]
    public class PollsortCodes
    {
        #region Fields

        /// <summary>
        /// TypePollDict
        /// </summary>
        [ProtoMember(1)] public readonly Dictionary<string, Dictionary<string, int[]>> TypePollDict;

        /// <summary>
        /// TypeWalkList
        /// </summary>
        [ProtoMember(2)] public readonly Dictionary<string, List<string>> TypeWalkList;

        /// <summary>
        /// TypeDOList
        /// </summary>
        [ProtoMember(3)] public readonly Dictionary<string, List<string>> TypeDOList;

        #endregion

    }

    #region USEDSAParams Class
    /// <summary>
    /// DSA Paramaters
    /// </summary>
    public class USEDSAParams : USEParams
    {

        /// <summary>
        /// Defines the types of DSA Split types used for the sort
        /// </summary>
        public enum DSASplitTypes
        {
            /// <summary>
            /// National Direct Split
            /// </summary>
            National,

            /// <summary>
            /// Zonal Direct Split
            /// </summary>
            Zonal, 

            /// <summary>
            /// Arbitrage Split
            /// </summary>
            Arbitrage,

            /// <summary>
            /// Post detail style split: the IDs are UCIDs
            /// </summary>
            PostDetailStyle
        }

        #region Fields

        /// <summary>
        /// DSA Split Type
        /// </summary>
        public DSASplitTypes DSASplitType;

        /// <summary>
        /// The account number for the customer
        /// </summary>
        public string DSAAccountNo;

        /// <summary>
        /// The Depot the job will be printed at
        /// </summary>
        public string DSADepot;

        /// <summary>
        /// The Whistl Mailing House
        /// </summary>
        public string WhistlMailingHouse;

        /// <summary>
        /// The Whistl Customer PO Number
        /// </summary>
        public string WhistlPoNumber;

        /// <summary>
        /// The Segment Code used for the Whistl Parse Files
        /// </summary>
        public string WhistlSegmentCode;

        /// <summary>
        /// The CitiPost Account Number to be used with a Whistl Zonally Split Job
        /// </summary>
        public string CitipostWhistlAccountZonal;

        /// <summary>
        /// The Citipost Account Number to be used with a Whistl Nationally Split Job
        /// </summary>
        public string CitipostWhistlAccountNational;

        /// <summary>
        /// The One-Post National Account Number
        /// </summary>
        public string OnePostAccountNational;

        /// <summary>
        /// The One-Post Zonal Account Number
        /// </summary>
        public string OnePostAccountZonal;

        /// <summary>
        /// The Unique Client ID for National job submissions
        /// </summary>
        public string UCIDNational;

        /// <summary>
        /// The Unique Client ID for Zonal job submissions
        /// </summary>
        public string UCIDZonal;

        /// <summary>
        /// The Poster value for the One-Post Bag File Header (National)
        /// </summary>
        public string OnePostPosterNational;

        /// <summary>
        /// The Poster value for the One-Post Bag File Header (Zonal)
        /// </summary>
        public string OnePostPosterZonal;

        /// <summary>
        /// The Carrier value for the One-Post Bag File Header (National)
        /// </summary>
        public string OnePostCarrierNational;

        /// <summary>
        /// The Carrier value for the One-Post Bag File Header (Zonal)
        /// </summary>
        public string OnePostCarrierZonal;

        /// <summary>
        /// The Customer value for the One-Post Bag File Header (National)
        /// </summary>
        public string OnePostCustomerNational;

        /// <summary>
        /// The Customer value for the One-Post Bag File Header (Zonal)
        /// </summary>
        public string OnePostCustomerZonal;

        /// <summary>
        /// The Mailing House value for the One-Post Header Files
        /// </summary>
        public string OnePostMailingHouse;

        /// <summary>
        /// The DocDrop Address Line 1 used for the One-Post Bag and Drop Files
        /// </summary>
        public string OnePostAddress1;

        /// <summary>
        /// The DocDrop Address Line 2 used for the One-Post Bag and Drop Files
        /// </summary>
        public string OnePostAddress2;

        /// <summary>
        /// The DocDrop Address Line 3 used for the One-Post Bag and Drop Files
        /// </summary>
        public string OnePostAddress3;

        /// <summary>
        /// The DocDrop Town used for the One-Post Bag and Drop Files
        /// </summary>
        public string OnePostTown;

        /// <summary>
        /// The DocDrop Postcode used for the One-Post Bag and Drop Files
        /// </summary>
        public string OnePostPostcode;

        /// <summary>
        /// The Phone Number to used for the One-Post Bag and Drop Files
        /// </summary>
        public string OnePostPhoneNumber;
        
        /// <summary>
        /// The Sender value used for the One-Post Bag and Drop Files
        /// </summary>
        public string OnePostSender;

        /// <summary>
        /// The Bag Number starting value for OnePost National Parse Files
        /// </summary>
        public int OnePostNationalBagStart;

        /// <summary>
        /// The Bag Number starting value for OnePost Zonal Parse Files
        /// </summary>
        public int OnePostZonalBagStart;
        
        //Used in all Sort Types
        /// <summary>
        /// Batch is for machinable (normal) size pieces only
        /// </summary>
        public bool DSAMachinable;

        /// <summary>
        /// Batch is a subscriber premium batch
        /// </summary>
        public bool DSAPremium;
        
        /// <summary>
        /// Batch will be split on arrival at Mailing House
        /// </summary>
        public bool DSASplit;
        
        /// <summary>
        /// Batch can only be split on High level (No Low or Pallet Level)
        /// </summary>
        public bool DSAHighOnly;

        /// <summary>
        /// Indicates whether STLs are required (undersized item containers take tray weight)
        /// </summary>
        /// <remarks>Only used for Whistl Sorts Types</remarks>
        public bool DSAUndersizedContainersAsStl;

        /// <summary>
        /// UKMail Specific - does models ignore 55% required in rest of UK for Economy tariffs
        /// </summary>
        public bool UKMailEconomyRejectTariff;

        /// <summary>
        /// UKMail Specific - Whether SSC's, or SSCs and SCF2s are set to Bag Level
        /// </summary>
        public bool UKMailExclusions;

        /// <summary>
        /// One-Post Specific - Whether AgencyNumber is required or not
        /// </summary>
        public bool OnePostAgency;

        /// <summary>
        /// Subscription New Title Option
        /// </summary>
        public bool DSASubscriptionNewTitle;

        /// <summary>
        /// Whistl Specific - Whether Commercial Monday takes precedence over HOPF
        /// </summary>
        public bool WhistlPremierMonday;

        /// <summary>
        /// Whistl Specific - Whether undersized files are submitted even though they don't reach the required level
        /// </summary>
        public bool WhistlSubmitUndersizeBags;

        /// <summary>
        /// Whistl Specific - Whether to generate individual reject pieces into the parse files
        /// </summary>
        /// <remarks>Required for Whistl Mailmark File Generation Only</remarks>
        public bool WhistlRejectsInFiles;

        /// <summary>
        /// The Delivery Group Specific - Whether to do a Reverse Hub Order
        /// </summary>
        public bool TheDeliveryGroupReverseHubOrder;
        
        /// <summary>
        /// The Delivery Group Specific - Whether to generate individual reject pieces into the parse files
        /// </summary>
        public bool TheDeliveryGroupRejectsInFiles;

        /// <summary>
        /// UKMail Specific - List of SSC's to be excluded (set to be Bag Level) for that sort
        /// </summary>
        public List<string> UKMailExcludedSSCs;
        #endregion
    }
    #endregion

    #region USEDSAMailmarkParams Class
    /// <summary>
    /// Mailmark DSA Paramaters
    /// </summary>
    public class USEDSAMailmarkParams : USEDSAParams
    {

        #region Fields
        /// <summary>
        /// The Mailmark National SCID
        /// </summary>
        public string SCIDNational;

        /// <summary>
        /// The Mailmark Zonal SCID
        /// </summary>
        public string SCIDZonal;

        /// <summary>
        /// Mailmark Owner Customer ID
        /// </summary>
        public string Owner;

        /// <summary>
        /// Mailmark Cost Payer ID
        /// </summary>
        public string Payer;

        /// <summary>
        /// Muilmark Producer (Subscriber) ID
        /// </summary>
        public string Producer;

        /// <summary>
        /// Unique Batch Reference - provided by Mailmark
        /// </summary>
        public string UniqueBatchRef;
        
        /// <summary>
        /// Print Location ID
        /// </summary>
        public string Originator;

        /// <summary>
        /// Job Reference
        /// </summary>
        public string Campaign;

        /// <summary>
        /// Incoming Supplier - spare7
        /// </summary>
        public string Department;

        /// <summary>
        /// Customer reference - batchref
        /// </summary>
        public string BatchRef;

        /// <summary>
        /// Printer Location
        /// </summary>
        public string Spare2;

        /// <summary>
        /// Addressor Location
        /// </summary>
        public string Spare3;

        /// <summary>
        /// Mail House - spare4
        /// </summary>
        public string Spare4;

        /// <summary>
        /// Not Used - spare5
        /// </summary>
        public string Spare5;

        /// <summary>
        /// Not Used - spare6
        /// </summary>
        public string Spare6;

        /// <summary>
        /// Not Used - spare7
        /// </summary>
        public string Spare7;

        /// <summary>
        /// Not Used - spare8
        /// </summary>
        public string Spare8;

        /// <summary>
        /// Mailmark 'Admail' spec - not used
        /// </summary>
        public string CustomerRef;

        /// <summary>
        /// Not used
        /// </summary>
        public string Spare10;
        
        /// <summary>
        /// Admail spec no longer used
        /// </summary>
        public string AdvertisingAttribute1;
        /// <summary>
        /// Admail spec no longer used
        /// </summary>
        public string AdvertisingAttribute2;
        /// <summary>
        /// Admail spec no longer used
        /// </summary>
        public string AdvertisingAttribute3;
        /// <summary>
        /// Admail spec no longer used
        /// </summary>
        public string AdvertisingAttribute4;
        
        /// <summary>
        /// UKMail - Not used anymore
        /// </summary>
        public string MailCellXmlExtension;
        
        /// <summary>
        /// Mailmark returm spec
        /// </summary>
        public string ReturnPostcode;
        
        /// <summary>
        /// First Item Starting Barcode Number
        /// </summary>
        public int StartingBarcodeValueNational;
        
        /// <summary>
        /// First Item Starting Barcode Number
        /// </summary>
        public int StartingBarcodeValueZonal;

        /// <summary>
        /// Used for the Control File Manual Mailmark sorts
        /// </summary>
        public int ManualMailmarkMinimum;
        
        /// <summary>
        /// Whether the Volume Exceeded Rule is Overridden for the sort
        /// </summary>
        public bool VolumeOverride;

        /// <summary>
        /// Mailmark Spec - Number of pages = 2 (1 sheet)
        /// </summary>
        public bool Spare1;

        /// <summary>
        /// Mailmark spec! - not used
        /// </summary>
        public string MailSubType1;
        /// <summary>
        /// Mailmark spec! - not used
        /// </summary>
        public string MailSubType2;
        /// <summary>
        /// Mailmark spec! - not used
        /// </summary>
        public string MailSubType3;
        /// <summary>
        /// Mailmark spec! - not used
        /// </summary>
        public bool MailSubType4;
        
        /// <summary>
        /// Mailmark Spec - Whether Return Postocde is Required or not
        /// </summary>
        public bool ReturnPostcodeRequired;

        /// <summary>
        /// Mailmark spec - force Admail spec
        /// </summary>
        public bool ForceSpare10;
        #endregion
    }
    #endregion

    #region USEMailmarkParams Class
    /// <summary>
    /// MailMark Paramaterts
    /// </summary>
    public class USEMailmarkParams : USEParams
    {
        #region Properties

        /// <summary>
        /// The Sender Customer ID
        /// </summary>
        public string SCID;
        /// <summary>
        /// Mailmark Owner Customer ID
        /// </summary>
        public string Owner;
        
        /// <summary>
        /// Muilmark Producer (Paid By) ID
        /// </summary>
        public string Payer;
        
        /// <summary>
        /// Mailmark Producer (Subscriber) ID
        /// </summary>
        public string Producer;
        
        /// <summary>
        /// Unique Batch Reference - provided by Mailmark
        /// </summary>
        public string UniqueBatchRef;
        
        /// <summary>
        /// Originator
        /// </summary>
        public string Originator;
        
        /// <summary>
        /// Campaign
        /// </summary>
        public string Campaign;
        
        /// <summary>
        /// Department Name
        /// </summary>
        public string Department;

        /// <summary>
        /// The Customer batch reference
        /// </summary>
        public string BatchRef;
        /// <summary>
        /// Printers Location ID
        /// </summary>
        public string Spare2;
        /// <summary>
        /// Addressors Location ID
        /// </summary>
        public string Spare3;
        /// <summary>
        /// Mailhouse ID
        /// </summary>
        public string Spare4;
        /// <summary>
        /// Also known as Incoming Supplier
        /// </summary>
        public string Spare5;
        /// <summary>
        /// Despatching Supplier
        /// </summary>
        public string Spare6;
        /// <summary>
        /// No Longer used. Now NumberOfPages (Always 2)
        /// </summary>
        public string Spare7;
        /// <summary>
        /// No longer used
        /// </summary>
        public string Spare8;
          
        /// <summary>
        /// Admail spec! Not used.
        /// </summary>
        public string CustomerRef;
        /// <summary>
        /// No longer used
        /// </summary>
        public string Spare10;
        
        /// <summary>
        /// Admail spec no longer used
        /// </summary>
        public string AdvertisingAttribute1;
        /// <summary>
        /// Admail spec no longer used
        /// </summary>
        public string AdvertisingAttribute2;
        /// <summary>
        /// Admail spec no longer used
        /// </summary>
        public string AdvertisingAttribute3;
        /// <summary>
        /// Admail spec no longer used
        /// </summary>
        public string AdvertisingAttribute4;

        /// <summary>
        /// UKMail - Not Used
        /// </summary>
        public string MailCellXmlExtension;
        
        /// <summary>
        /// Mailmark ReturnsPostCode
        /// </summary>
        public string ReturnPostcode;
        
        /// <summary>
        /// Whether ReturnsPostocde is required or not
        /// </summary>
        public bool ReturnPostcodeRequired;
        
        /// <summary>
        /// value of first Barcode International URN
        /// </summary>
        public int StartingBarcodeValue;

        /// <summary>
        /// Used for the Control File Manual Mailmark sorts
        /// </summary>
        public int ManualMailmarkMinimum;

        /// <summary>
        /// Whether the Volume Exceeded Rule is Overridden for the sort
        /// </summary>
        public bool VolumeOverride;

        /// <summary>
        /// Number of sheets = 1 use 2 = 2 pages
        /// </summary>
        public bool Spare1;
        /// <summary>
        /// The 4 character admail codes for specific services. Not used
        /// </summary>
        public string MailSubType1;
        /// <summary>
        /// The 4 character admail codes for specific services. Not used
        /// </summary>
        public string MailSubType2;
        /// <summary>
        /// The 4 character admail codes for specific services. Not used
        /// </summary>
        public string MailSubType3;
        /// <summary>
        /// The 4 character admail codes for specific services. Not used
        /// </summary>
        public bool MailSubType4;

        /// <summary>
        /// Whether to add the ASOG variable fields or not
        /// </summary>
        public bool ForceSpare10;

        /// <summary>
        /// Organisation Summary used on the Data Descriptor of the ASOG Bag Files
        /// </summary>
        public string ASOGYourDesc;

        /// <summary>
        /// Customer Reference used on the Data Descriptor of the ASOG Bag Files
        /// </summary>
        public string ASOGCustomerRef;

        /// <summary>
        /// Sender Reference used on the Data Descriptor of the ASOG Bag Files
        /// </summary>
        public string ASOGYourRef;

        /// <summary>
        /// Consignment Reference used on the Data Descriptor of the ASOG Bag Files
        /// </summary>
        public string ASOGConsignmentRef;

        /// <summary>
        /// Magazine Code used on the Data Descriptor of the ASOG Bag Files
        /// </summary>
        public string ASOGMagazineCode;

        /// <summary>
        /// Issue ID used on the Data Descriptor of the ASOG Bag Files
        /// </summary>
        public string ASOGIssueID;

        /// <summary>
        /// Department ID used on the Data Descriptor of the ASOG Bag Files
        /// </summary>
        public string ASOGDepartmentID;
        #endregion
    }
    #endregion

    #region USESortDSA Class
    /// <summary>
    /// Base class for the DSA sorts
    /// </summary>
    public class USESortDSA<T> : USESort<T> where T : IUSEableDSA, new()
    {
        /// <summary>
        /// Currently used bag number in the sort
        /// </summary>
        protected int MCurrentZonalBag;
        
        /// <summary>
        /// Currently used bag number in the sort
        /// </summary>
        protected int MCurrentNationalBag;
        
        /// <summary>
        /// Currently used bag number in the sort
        /// </summary>
        protected int MCurrentDirectBag;
        
        /// <summary>
        /// Currently used bag number in the sort
        /// </summary>
        protected int MCurrentResidueBag;

        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZonalDirects;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZonalResidues;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MNationalDirects;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MNationalResidues;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZonalDirectsCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZonalResiduesCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MNationalDirectsCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MNationalResiduesCI; 
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneADirectZonal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneBDirectZonal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneCDirectZonal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneDDirectZonal; 
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneAResidueZonal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneBResidueZonal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneCResidueZonal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneDResidueZonal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneADirectTotal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneBDirectTotal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneCDirectTotal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneDDirectTotal; 
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneAResidueTotal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneBResidueTotal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneCResidueTotal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneDResidueTotal;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneADirectZonalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneBDirectZonalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneCDirectZonalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneDDirectZonalCI; 
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneAResidueZonalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneBResidueZonalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneCResidueZonalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneDResidueZonalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneADirectTotalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneBDirectTotalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneCDirectTotalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneDDirectTotalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneAResidueTotalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneBResidueTotalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneCResidueTotalCI;
        /// <summary>
        /// Used to profile the sort - total of each item type
        /// </summary>
        protected int MZoneDResidueTotalCI;

        /// <summary>
        /// Hub order lookup
        /// </summary>
        protected Dictionary<string, int> MReverseHubOrder;

        /// <summary>
        /// Private, so derived sorts cannot read it, unlike lastHub and lastRoute below, which are
        /// protected.
        /// </summary>
        private string CurrentEEVersion;

        /// <summary>
        /// Previous Hub
        /// </summary>
        protected string lastHub;
        /// <summary>
        /// Previous Route
        /// </summary>
        protected string lastRoute;

        /// <summary>
        /// DSA code lookup read by OpenDSACodeStream
        /// </summary>
        protected DSACodes MDSACodeLup;

        /// <summary>
        /// The bags of the sort by bag number, filled by the profile
        /// </summary>
        protected readonly SortedDictionary<int, DSABag> MDSABags = new SortedDictionary<int, DSABag>();

        /// <summary>
        /// Whether the parameters ask for a zonal split
        /// </summary>
        protected bool ZonalSplit => (MUSEParams as USEDSAParams)?.DSASplitType == USEDSAParams.DSASplitTypes.Zonal;

        /// <summary>
        /// An item is residue when its DRU indicator says R, else direct
        /// </summary>
        protected static bool IsResidue(IUSEable item) => item.DRUIndicator == "R";

        /// <summary>
        /// Zone letter (A-D, Z) of the item
        /// </summary>
        protected static char ZoneOf(IUSEable item) => string.IsNullOrEmpty(item.Zone) ? ' ' : char.ToUpperInvariant(item.Zone[0]);

        /// <summary>
        /// Profiles the allocated items: direct and residue totals of the split (Channel Islands
        /// apart) and a DSABag per bag with its zone counts.
        /// </summary>
        protected override void ExtraProcess()
        {
            MZonalDirects = MZonalResidues = MNationalDirects = MNationalResidues = 0;
            MZonalDirectsCI = MZonalResiduesCI = MNationalDirectsCI = MNationalResiduesCI = 0;
            MDSABags.Clear();
            bool zonal = ZonalSplit;
            foreach (T item in MItems)
            {
                bool residue = IsResidue(item);
                if (zonal && item.IslandItem) { if (residue) MZonalResiduesCI++; else MZonalDirectsCI++; }
                else if (zonal) { if (residue) MZonalResidues++; else MZonalDirects++; }
                else if (item.IslandItem) { if (residue) MNationalResiduesCI++; else MNationalDirectsCI++; }
                else { if (residue) MNationalResidues++; else MNationalDirects++; }

                DSABag bag;
                if (!MDSABags.TryGetValue(item.BagNo, out bag))
                {
                    bag = new DSABag { SSC = item.UsedMailSortCode ?? "", BagID = item.BagId ?? "", Depot = item.Depot ?? "",
                        SplitIndicator = zonal ? DSABag.SplitIndcators.zonal : DSABag.SplitIndcators.national };
                    MDSABags[item.BagNo] = bag;
                }
                bag.BagItems++;
                switch (ZoneOf(item))
                {
                    case 'A': bag.ZoneA++; break;
                    case 'B': bag.ZoneB++; break;
                    case 'C': bag.ZoneC++; break;
                    case 'D': bag.ZoneD++; break;
                    case 'Z': bag.ZoneZ++; break;
                }
                string area = new string((item.OutCode ?? "").TakeWhile(char.IsLetter).ToArray());
                if (area.Length > 0 && !bag.BagPostcodeArea.Contains(area))
                {
                    bag.BagPostcodeArea.Add(area);
                }
            }
        }

        /// <summary>
        /// Reads the DSA code lookup (protobuf) from the file
        /// </summary>
        public void OpenDSACodeStream(string dsaCodePath)
        {
            using (var stream = File.OpenRead(dsaCodePath))
            {
                MDSACodeLup = Serializer.Deserialize<DSACodes>(stream);
            }
        }

        /// <summary>
        /// CSV report of the DSA profile: direct/residue totals per split, then one line per bag
        /// </summary>
        public Stream DSAReport()
        {
            var report = new MemoryStream();
            using (var writer = new StreamWriter(report, System.Text.Encoding.UTF8, 1024, true))
            {
                writer.WriteLine("Split,Directs,Residues,DirectsCI,ResiduesCI");
                writer.WriteLine("National," + MNationalDirects + "," + MNationalResidues + "," + MNationalDirectsCI + "," + MNationalResiduesCI);
                writer.WriteLine("Zonal," + MZonalDirects + "," + MZonalResidues + "," + MZonalDirectsCI + "," + MZonalResiduesCI);
                writer.WriteLine("BagNo,BagID,SSC,Items,ZoneA,ZoneB,ZoneC,ZoneD,ZoneZ,Split,Depot,Areas");
                foreach (var bag in MDSABags)
                {
                    DSABag b = bag.Value;
                    writer.WriteLine(string.Join(",", bag.Key, b.BagID, b.SSC, b.BagItems, b.ZoneA, b.ZoneB, b.ZoneC, b.ZoneD, b.ZoneZ,
                        b.SplitIndicator, b.Depot, string.Join(" ", b.BagPostcodeArea)));
                }
            }
            report.Position = 0;
            return report;
        }

        #region UK Mail outputs (USESortUKMail, USESortUKMailMailmark)

        /// <summary>
        /// A UKMailBag per bag: the SSC (through the translation table), its number within the
        /// SSC and the zone counts
        /// </summary>
        protected Dictionary<string, UKMailBag> UKMailBags(Dictionary<string, string> translation)
        {
            var bags = new Dictionary<string, UKMailBag>();
            var perSsc = new Dictionary<string, int>();
            foreach (var bag in MDSABags)
            {
                string ssc;
                if (translation == null || !translation.TryGetValue(bag.Value.SSC, out ssc))
                {
                    ssc = bag.Value.SSC;
                }
                int no;
                perSsc.TryGetValue(ssc, out no);
                perSsc[ssc] = ++no;
                bags[bag.Key.ToString()] = new UKMailBag
                {
                    SSC = ssc, SSCBagNo = no, BagID = bag.Value.BagID, Zonal = bag.Value.SplitIndicator == DSABag.SplitIndcators.zonal,
                    ZoneAItems = bag.Value.ZoneA, ZoneBItems = bag.Value.ZoneB, ZoneCItems = bag.Value.ZoneC,
                    ZoneDItems = bag.Value.ZoneD, ZoneZItems = bag.Value.ZoneZ, TotalItems = bag.Value.BagItems
                };
            }
            return bags;
        }

        /// <summary>
        /// XML of the UK Mail bags, with the items of each bag unless simple
        /// </summary>
        protected System.Xml.Linq.XDocument UKMailDocument(Dictionary<string, UKMailBag> bags, bool simple)
        {
            var root = new System.Xml.Linq.XElement("UKMail",
                new System.Xml.Linq.XAttribute("Account", (MUSEParams as USEDSAParams)?.DSAAccountNo ?? ""),
                new System.Xml.Linq.XAttribute("Depot", (MUSEParams as USEDSAParams)?.DSADepot ?? ""));
            foreach (var bag in bags)
            {
                var element = new System.Xml.Linq.XElement("Bag",
                    new System.Xml.Linq.XAttribute("BagNo", bag.Key), new System.Xml.Linq.XAttribute("SSC", bag.Value.SSC),
                    new System.Xml.Linq.XAttribute("SSCBagNo", bag.Value.SSCBagNo), new System.Xml.Linq.XAttribute("BagID", bag.Value.BagID),
                    new System.Xml.Linq.XAttribute("Zonal", bag.Value.Zonal), new System.Xml.Linq.XAttribute("Items", bag.Value.TotalItems),
                    new System.Xml.Linq.XAttribute("ZoneA", bag.Value.ZoneAItems), new System.Xml.Linq.XAttribute("ZoneB", bag.Value.ZoneBItems),
                    new System.Xml.Linq.XAttribute("ZoneC", bag.Value.ZoneCItems), new System.Xml.Linq.XAttribute("ZoneD", bag.Value.ZoneDItems),
                    new System.Xml.Linq.XAttribute("ZoneZ", bag.Value.ZoneZItems));
                if (!simple)
                {
                    foreach (T item in MItems.Where(i => i.BagNo.ToString() == bag.Key))
                    {
                        element.Add(new System.Xml.Linq.XElement("Item", new System.Xml.Linq.XAttribute("URN", item.URN ?? ""),
                            new System.Xml.Linq.XAttribute("Postcode", ((item.OutCode ?? "") + " " + (item.Incode ?? "")).Trim())));
                    }
                }
                root.Add(element);
            }
            return new System.Xml.Linq.XDocument(root);
        }

        /// <summary>
        /// Stream of an XML document
        /// </summary>
        protected static Stream XmlStream(System.Xml.Linq.XDocument document)
        {
            var stream = new MemoryStream();
            document.Save(stream);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Writes the UK Mail bag file: header, a line per bag (zone counts unless simple), trailer
        /// </summary>
        /// <returns>Filename of the generated bagfile</returns>
        protected string WriteUKMailBagFile(Dictionary<string, UKMailBag> bags, string path, bool simple, bool appendDefaultFilename)
        {
            string file = appendDefaultFilename ? Path.Combine(path, "UKMailBagFile.csv") : path;
            using (var writer = new StreamWriter(file))
            {
                writer.WriteLine("HDR," + (MUSEParams as USEDSAParams)?.DSAAccountNo + "," + (MUSEParams as USEDSAParams)?.DSADepot);
                foreach (var bag in bags.Values)
                {
                    writer.WriteLine("BAG," + bag.SSC + "," + bag.SSCBagNo + "," + bag.BagID + "," + bag.TotalItems
                        + (simple ? "" : "," + bag.ZoneAItems + "," + bag.ZoneBItems + "," + bag.ZoneCItems + "," + bag.ZoneDItems + "," + bag.ZoneZItems));
                }
                writer.WriteLine("TRL," + bags.Count + "," + bags.Values.Sum(b => b.TotalItems));
            }
            return file;
        }

        #endregion

        #region Whistl outputs (USESortWhistl, USESortWhistlMailmark)

        /// <summary>
        /// Whistl code of an item (column 24 of the Whistl files): split (N/Z), direct or residue
        /// (D/R) and zone letter
        /// </summary>
        protected static string WhistlCode(IUSEable item, bool zonal)
        {
            return (zonal ? "Z" : "N") + (IsResidue(item) ? "R" : "D") + ZoneOf(item).ToString().Trim();
        }

        /// <summary>
        /// Fills the format codes (indexed by Direct|Residue, then URN) and returns the codes of the
        /// sort, comma separated
        /// </summary>
        protected string WhistlCodes(Dictionary<string, Dictionary<string, string>> formatCodes, bool zonal)
        {
            formatCodes.Clear();
            foreach (T item in MItems)
            {
                string type = IsResidue(item) ? "Residue" : "Direct";
                if (!formatCodes.ContainsKey(type))
                {
                    formatCodes[type] = new Dictionary<string, string>();
                }
                formatCodes[type][item.URN ?? ""] = WhistlCode(item, zonal);
            }
            return string.Join(",", formatCodes.Values.SelectMany(c => c.Values).Distinct().OrderBy(c => c));
        }

        /// <summary>
        /// Writes a Whistl file: one file, or when generateLabelName one per Whistl code named from
        /// the user's filename; lines builds the lines of a file from its items
        /// </summary>
        /// <returns>Array of generated file names</returns>
        protected string[] WriteWhistlFiles(string filename, bool generateLabelName, string header, Func<IEnumerable<T>, IEnumerable<string>> lines)
        {
            bool zonal = ZonalSplit;
            var groups = generateLabelName
                ? MItems.GroupBy(i => WhistlCode(i, zonal)).OrderBy(g => g.Key)
                    .Select(g => new { File = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(filename)),
                        Path.GetFileNameWithoutExtension(filename) + "_" + g.Key + Path.GetExtension(filename)), Items = g.AsEnumerable() })
                : new[] { new { File = filename, Items = MItems.AsEnumerable() } }.AsEnumerable();
            var files = new List<string>();
            foreach (var group in groups)
            {
                File.WriteAllLines(group.File, new[] { header }.Concat(lines(group.Items)));
                files.Add(group.File);
            }
            return files.ToArray();
        }

        /// <summary>
        /// Upload file: a line per item
        /// </summary>
        protected string[] WhistlUploadFile(string filename, bool generateLabelName)
        {
            bool zonal = ZonalSplit;
            return WriteWhistlFiles(filename, generateLabelName, "URN,Postcode,BagNo,BagId,Depot,Code",
                items => items.Select(i => string.Join(",", i.URN, ((i.OutCode ?? "") + " " + (i.Incode ?? "")).Trim(), i.BagNo, i.BagId, i.Depot, WhistlCode(i, zonal))));
        }

        /// <summary>
        /// Bag file: a line per bag
        /// </summary>
        protected string[] WhistlBagFile(string filename, bool generateLabelName)
        {
            return WriteWhistlFiles(filename, generateLabelName, "BagNo,BagId,Depot,Items",
                items => items.GroupBy(i => i.BagNo).Select(b => string.Join(",", b.Key, b.First().BagId, b.First().Depot, b.Count())));
        }

        /// <summary>
        /// Pre-receipt details file: items, bags and weight per Whistl code
        /// </summary>
        protected string[] WhistlPRDFile(string filename, bool generateLabelName)
        {
            bool zonal = ZonalSplit;
            return WriteWhistlFiles(filename, generateLabelName, "Code,Items,Bags,Weight",
                items => items.GroupBy(i => WhistlCode(i, zonal)).OrderBy(g => g.Key)
                    .Select(g => string.Join(",", g.Key, g.Count(), g.Select(i => i.BagNo).Distinct().Count(), g.Sum(i => i.Weight))));
        }

        /// <summary>
        /// Segregation file: bags and items per depot
        /// </summary>
        protected string[] WhistlSecFile(string filename, bool generateLabelName)
        {
            return WriteWhistlFiles(filename, generateLabelName, "Depot,Bags,Items",
                items => items.GroupBy(i => i.Depot ?? "").OrderBy(g => g.Key)
                    .Select(g => string.Join(",", g.Key, g.Select(i => i.BagNo).Distinct().Count(), g.Count())));
        }

        /// <summary>
        /// XML of the sort's bags and items with their Whistl codes
        /// </summary>
        protected Stream WhistlDocument()
        {
            bool zonal = ZonalSplit;
            var root = new System.Xml.Linq.XElement("Whistl",
                new System.Xml.Linq.XAttribute("MailingHouse", (MUSEParams as USEDSAParams)?.WhistlMailingHouse ?? ""),
                new System.Xml.Linq.XAttribute("PoNumber", (MUSEParams as USEDSAParams)?.WhistlPoNumber ?? ""));
            foreach (var bag in Bags)
            {
                root.Add(new System.Xml.Linq.XElement("Bag", new System.Xml.Linq.XAttribute("BagNo", bag.Key),
                    new System.Xml.Linq.XAttribute("BagId", bag.First().BagId ?? ""),
                    bag.Select(i => new System.Xml.Linq.XElement("Item", new System.Xml.Linq.XAttribute("URN", i.URN ?? ""),
                        new System.Xml.Linq.XAttribute("Code", WhistlCode(i, zonal))))));
            }
            return XmlStream(new System.Xml.Linq.XDocument(root));
        }

        #endregion
    }
    #endregion

    #region USESortUKMailMailmark Class
    /// <summary>
    /// UKMail Mailmark Specific Class
    /// </summary>
    [ProtoContract]
    public class USESortUKMailMailmark<T> : USESortMailmarkDSA<T>, IUSESortUKMailMailmark where T : IUSEableMailmarkDSA, new()
    {

        #region Fields
        /// <summary>
        /// UKMail SSCs
        /// </summary>
        protected string UKMailSortCode;
        /// <summary>
        /// UKMail Bags
        /// </summary>
        protected Dictionary<string, UKMailBag> _UKMBags;
        /// <summary>
        /// UKMail SSC Translation Dictionary
        /// </summary>
        private readonly Dictionary<string, string> TranslationTable;
        /// <summary>
        /// Extra Seed Counter
        /// </summary>
        private int ExtraSeedCounter;
        /// <summary>
        /// Extra Seed Counter
        /// </summary>
        private int TmpMCounter;
        /// <summary>
        /// Extra Seed Row
        /// </summary>
        private string ExtraSeedRow;

        /// <summary>
        /// Used for item selection to be able to spread random seeds
        /// </summary>
        private readonly Random ranGen;

        #endregion

        /// <summary>
        /// Writes the XML report of the UK Mail bags to the path (bags only when simple)
        /// </summary>
        public void UKMailReport(string path, bool simple)
        {
            _UKMBags = UKMailBags(TranslationTable);
            UKMailDocument(_UKMBags, simple).Save(path);
        }

        /// <summary>
        /// Stream of the XML of the UK Mail bags and their items
        /// </summary>
        public Stream UKMailXml()
        {
            _UKMBags = UKMailBags(TranslationTable);
            return XmlStream(UKMailDocument(_UKMBags, false));
        }

        /// <summary>
        /// Writes the UK Mail bag file
        /// </summary>
        /// <returns>Filename of the generated bagfile</returns>
        public string GenerateUKMailBagFile(string path, bool simple, bool appendDefaultFilename)
        {
            _UKMBags = UKMailBags(TranslationTable);
            return WriteUKMailBagFile(_UKMBags, path, simple, appendDefaultFilename);
        }

    }
    #endregion

    #region USESortUKMail Class
    /// <summary>
    /// UKMail DMA Specific Class
    /// </summary>
    public sealed class USESortUKMail<T> : USESortDSA<T>, IUSESortUKMail where T : IUSEableDSA, new()
    {
        /// <summary>
        /// UKMail SSCs
        /// </summary>
        private Dictionary<string, UKMailBag> _UKMBags;

        /// <summary>
        /// UKMail SSC Translation Dictionary
        /// </summary>
        private readonly Dictionary<string, string> TranslationTable;

        /// <summary>
        /// Extra Seed Counter
        /// </summary>
        private int ExtraSeedCounter;

        /// <summary>
        /// Extra Seed Counter
        /// </summary>
        private int TmpMCounter;

        /// <summary>
        /// Extra Seed Row
        /// </summary>
        private string ExtraSeedRow;

        /// <summary>
        /// Used for item selection to be able to spread random seeds
        /// </summary>
        private readonly Random ranGen;

        /// <summary>
        /// Writes the XML report of the UK Mail bags to the path (bags only when simple)
        /// </summary>
        public void UKMailReport(string path, bool simple)
        {
            _UKMBags = UKMailBags(TranslationTable);
            UKMailDocument(_UKMBags, simple).Save(path);
        }

        /// <summary>
        /// Stream of the XML of the UK Mail bags and their items
        /// </summary>
        public Stream UKMailXml()
        {
            _UKMBags = UKMailBags(TranslationTable);
            return XmlStream(UKMailDocument(_UKMBags, false));
        }

        /// <summary>
        /// Writes the UK Mail bag file
        /// </summary>
        /// <returns>Filename of the generated bagfile</returns>
        public string GenerateUKMailBagFile(string path, bool simple, bool appendDefaultFilename)
        {
            _UKMBags = UKMailBags(TranslationTable);
            return WriteUKMailBagFile(_UKMBags, path, simple, appendDefaultFilename);
        }

    }
    #endregion

    #region USESortWhistlMailmark Class
    /// <summary>
    /// Whistl Mailmark Specific Class
    /// </summary>
    [ProtoContract]
    public class USESortWhistlMailmark<T> : USESortMailmarkDSA<T>, IUSESortWhistlMailmark where T : IUSEableMailmarkDSA, new()
    {

        #region Fields

        /// <summary>
        /// Whistl Format's - Indexed by Direct|Residue Type
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> MWhistlTypeFormatCodes;

        /// <summary>
        /// Whistl Format's Set to Bag Level - Indexed by Format Code
        /// </summary>
        private Dictionary<string, string> MWhistlFormatBagBreaks;

        /// <summary>
        /// Whistl Description's - Indexed by Direct|Residue Type
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> MWhistlTypeFormatDescriptions;

        /// <summary>
        /// Whistl Description's Set to Bag Level - Indexed by Format Code
        /// </summary>
        private Dictionary<string, string> MWhistlDescriptionBreaks;

        /// <summary>
        /// Whistl GSort'  - Indexed by DirectResidue|Format
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> MWhistlGsort;

        /// <summary>
        /// Whistl Gsorts'  - Sort Key Index
        /// </summary>
        private Dictionary<string, string> MWhistlGsortKeys;
        #endregion

        /// <summary>
        /// Stream of the XML of the sort's bags and items
        /// </summary>
        public Stream WhistlXML() => WhistlDocument();

        /// <summary>
        /// Calculates the Whistl code (column 24) of each item
        /// </summary>
        /// <returns>The sort's Whistl codes, comma separated</returns>
        public string WhistlFileCodeGeneration(bool zonal = false)
        {
            MWhistlTypeFormatCodes = MWhistlTypeFormatCodes ?? new Dictionary<string, Dictionary<string, string>>();
            return WhistlCodes(MWhistlTypeFormatCodes, zonal);
        }

        public string[] GenerateWhistlUploadFile(string filename, bool generateLabelName) => WhistlUploadFile(filename, generateLabelName);

        public string[] GenerateWhistlBagFile(string filename, bool generateLabelName) => WhistlBagFile(filename, generateLabelName);

        public string[] GenerateWhistlPRDFile(string filename, bool generateLabelName) => WhistlPRDFile(filename, generateLabelName);

        public string[] GenerateWhistlSecFile(string filename, bool generateLabelName) => WhistlSecFile(filename, generateLabelName);

        /// <summary>
        /// The format codes of the sort (calculated for its split if not yet done)
        /// </summary>
        public string[] WhistlFormatCodes()
        {
            if (MWhistlTypeFormatCodes == null || MWhistlTypeFormatCodes.Count == 0)
            {
                WhistlFileCodeGeneration(ZonalSplit);
            }
            return MWhistlTypeFormatCodes.Values.SelectMany(c => c.Values).Distinct().OrderBy(c => c).ToArray();
        }

    }
    #endregion

    #region USESortWhistl Class
    /// <summary>
    /// Whistl DSA Specific Class
    /// </summary> 
    [ProtoContract]
    public class USESortWhistl<T> : USESortDSA<T>, IUSESortWhistl where T : IUSEableDSA, new()
    {
        /// <summary>
        /// Whistl Format's - Indexed by Direct|Residue Type
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> MWhistlTypeFormatCodes;

        /// <summary>
        /// Whistl Format's Set to Bag Level - Indexed by Format Code
        /// </summary>
        private Dictionary<string, string> MWhistlFormatBagBreaks;
        
        /// <summary>
        /// Whistl Description's - Indexed by Direct|Residue Type
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> MWhistlTypeFormatDescriptions;
        
        /// <summary>
        /// Whistl Description's Set to Bag Level - Indexed by Format Code
        /// </summary>
        private Dictionary<string, string> MWhistlDescriptionBreaks;
        
        /// <summary>
        /// Whistl GSort'  - Indexed by DirectResidue|Format
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> MWhistlGsort;
        
        /// <summary>
        /// Whistl Gsorts'  - Sort Key Index
        /// </summary>
        private Dictionary<string, string> MWhistlGsortKeys;

        /// <summary>
        /// Stream of the XML of the sort's bags and items
        /// </summary>
        public Stream WhistlXML() => WhistlDocument();

        /// <summary>
        /// Calculates the Whistl code (column 24) of each item
        /// </summary>
        /// <returns>The sort's Whistl codes, comma separated</returns>
        public string WhistlFileCodeGeneration(bool zonal = false)
        {
            MWhistlTypeFormatCodes = MWhistlTypeFormatCodes ?? new Dictionary<string, Dictionary<string, string>>();
            return WhistlCodes(MWhistlTypeFormatCodes, zonal);
        }

        public string[] GenerateWhistlUploadFile(string filename, bool generateLabelName) => WhistlUploadFile(filename, generateLabelName);

        public string[] GenerateWhistlBagFile(string filename, bool generateLabelName) => WhistlBagFile(filename, generateLabelName);

        public string[] GenerateWhistlPRDFile(string filename, bool generateLabelName) => WhistlPRDFile(filename, generateLabelName);

        public string[] GenerateWhistlSecFile(string filename, bool generateLabelName) => WhistlSecFile(filename, generateLabelName);

        /// <summary>
        /// The format codes of the sort (calculated for its split if not yet done)
        /// </summary>
        public string[] WhistlFormatCodes()
        {
            if (MWhistlTypeFormatCodes == null || MWhistlTypeFormatCodes.Count == 0)
            {
                WhistlFileCodeGeneration(ZonalSplit);
            }
            return MWhistlTypeFormatCodes.Values.SelectMany(c => c.Values).Distinct().OrderBy(c => c).ToArray();
        }

    }
    #endregion
}
