/*
 * Holds the Mailmark settings for one carrier: supply chain IDs, return postcode, output
 * directories, the chosen DSA, the 2D barcode extra-field settings, and many reference and
 * attribute strings. It is a plain store: each property reads and writes its own field or is an
 * auto-property, with no checks, so strings start null, booleans false and enums at their zero
 * value. The class is its own ExpandableObjectConverter and carries a description, so a
 * PropertyGrid shows it as an expandable node. Browsable(false) hides most members from the grid,
 * but they stay public and settable from code.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;
using SydaVan.IO;
using SydaVan.LL.Utilities;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
   [Serializable]
   [TypeConverter(typeof(Mailmark))]
   [Description("Expand to change the default Mailmark settings for the selected carrier.")]
   [Browsable(true)]
   public class Mailmark : ExpandableObjectConverter
   {
      #region Member variables
      private String _owner;
      private String _payer;
      private String _agent;
      private string _scid;
      private string _zonalscid;
      private string _returnpostcode;
      private string _mailCellDescription;
      private string _uniqueSortRef;
      private string _mailmarkXmlDirectory;
      private string _controlDirectory;
      /// <summary>
      /// Held by reference and not created here, so TwoD_Extra is null until assigned.
      /// TwoDBarcode's length properties reach a TwoD_Extra through
      /// SwiftData.Instance.Batch.GetSettings().Mailmark.
      /// </summary>
      private TwoDBarcode _2D_extra;
      private string _campaignName;
      private string _originatorField;
      private string _customerRef;
      private string _department;
      /// <summary>
      /// Spare4, Spare6 and Spare10 are free string slots with no checks. Spare10 has a companion
      /// Spare10origin value, but nothing here makes them depend on each other.
      /// </summary>
      private string _spare4;
      private string _spare6;
      private string _spare10;
      private bool _jicOptout;
      private bool _mediaAgency;
      private string _promotion;
      private string _spare3;
      private string _spare5;
      private string _spare7;
      private string _type1;
      private string _type2;
      private string _type3;
      private string _advertAttrib1;
      private string _advertAttrib2;
      private string _advertAttrib3;
      private string _mailInfoTypeId;
      /// <summary>
      /// The batch reference origin and the free text in _freeText are stored side by side; neither
      /// setter reads or changes the other.
      /// </summary>
      private BatchRefOrigin _batchRefOrigin;
      private string _freeText;
      private bool _allowBlankPostcode;
      private Spare10Origin _spare10Origin;
      /// <summary>
      /// The seven ASOG strings are only stored here, and every one of them is hidden from the
      /// grid.
      /// </summary>
      private string _ASOGyourDescription;
      private string _ASOGcustomerRef;
      private string _ASOGyourRef;
      private string _ASOGconsignmentRef;
      private string _ASOGmagCode;
      private string _ASOGissueID;
      private string _ASOGdeptID;
      #endregion

      #region Properties

      /// <summary>
      /// Unlike most members below, this one is visible in the grid.
      /// </summary>
      public String MailCellDescription
      {
         get { return _mailCellDescription; }
         set { _mailCellDescription = value; }
      }

      [Browsable(false)]
      public String Owner
      {
         get { return _owner; }
         set { _owner = value; }
      }

      [Browsable(false)]
      public String Payer
      {
         get { return _payer; }
         set { _payer = value; }
      }

      [Browsable(false)]
      public String Agent
      {
         get { return _agent; }
         set { _agent = value; }
      }

      /// <summary>
      /// SupplyChainID and ZonalSupplyChainID are separate strings, and neither has a format or
      /// length check.
      /// </summary>
      public string SupplyChainID
      {
         get { return _scid; }
         set { _scid = value; }
      }

      public string ZonalSupplyChainID
      {
         get { return _zonalscid; }
         set { _zonalscid = value; }
      }

      /// <summary>
      /// Stored as given, with no postcode format check.
      /// </summary>
      public string ReturnPostcode
      {
         get { return _returnpostcode; }
         set { _returnpostcode = value; }
      }

      [Browsable(false)]
      public String UniqueSortRef
      {
         get { return _uniqueSortRef; }
         set { _uniqueSortRef = value; }
      }

      /// <summary>
      /// Directory paths are plain strings; nothing here checks that they exist or adds a trailing
      /// separator.
      /// </summary>
      [Browsable(true)]
      public String MailmarkXmlDirectory
      {
         get { return _mailmarkXmlDirectory; }
         set { _mailmarkXmlDirectory = value; }
      }

      [Browsable(true)]
      public String MailmarkControlDirectory
      {
         get { return _controlDirectory; }
         set { _controlDirectory = value; }
      }

      /// <summary>
      /// The DSA chosen for this Mailmark mailing; null when Royal Mail itself carries it.
      /// </summary>
      public DSAs.DSA DSAChosen { get; set; }

      /// <summary>
      /// Because TwoDBarcode is its own ExpandableObjectConverter, the grid can open the barcode
      /// settings in place; a null value shows as empty.
      /// </summary>
      [Browsable(true)]
      public TwoDBarcode TwoD_Extra
      {
         get
         {
            return _2D_extra;
         }
         set
         {
            _2D_extra = value;
         }
      }

      /// <summary>
      /// A hidden flag that this class only stores; no member here reads it.
      /// </summary>
      [Browsable(false)]
      public bool AllowBlankPostcode
      {
         get { return _allowBlankPostcode; }
         set { _allowBlankPostcode = value; }
      }

      [Browsable(false)]
      public String CampaignName
      {
         get { return _campaignName; }
         set { _campaignName = value; }
      }


      [Browsable(false)]
      public String OriginatorField
      {
         get { return _originatorField; }
         set { _originatorField = value; }
      }

      [Browsable(false)]
      public String CustomerRef
      {
         get { return _customerRef; }
         set { _customerRef = value; }
      }
      [Browsable(false)]
      public String Department
      {
         get { return _department; }
         set { _department = value; }
      }
      [Browsable(false)]
      public String Spare4
      {
         get { return _spare4; }
         set { _spare4 = value; }
      }

      [Browsable(false)]
      public String Spare6
      {
         get { return _spare6; }
         set { _spare6 = value; }
      }

      [Browsable(false)]
      public String Spare10
      {
         get { return _spare10; }
         set { _spare10 = value; }
      }

      [Browsable(false)]
      public Spare10Origin Spare10origin
      {
         get { return _spare10Origin; }
         set { _spare10Origin = value; }
      }

      /// <summary>
      /// This value is separate from RoyalMail.JicOptoutAdmail, and setting one does not change the
      /// other.
      /// </summary>
      [Browsable(false)]
      public bool JicOptout
      {
         get { return _jicOptout; }
         set { _jicOptout = value; }
      }

      [Browsable(false)]
      public String Promotion
      {
         get { return _promotion; }
         set { _promotion = value; }
      }
      [Browsable(false)]
      public String Spare3
      {
         get { return _spare3; }
         set { _spare3 = value; }
      }

      [Browsable(false)]
      public String Spare5
      {
         get { return _spare5; }
         set { _spare5 = value; }
      }

      [Browsable(false)]
      public String Spare7
      {
         get { return _spare7; }
         set { _spare7 = value; }
      }

      [Browsable(false)]
      public String Type1
      {
         get { return _type1; }
         set { _type1 = value; }
      }

      [Browsable(false)]
      public String Type2
      {
         get { return _type2; }
         set { _type2 = value; }
      }

      [Browsable(false)]
      public String Type3
      {
         get { return _type3; }
         set { _type3 = value; }
      }

      /// <summary>
      /// A hidden boolean that starts false and is stored without checks.
      /// </summary>
      [Browsable(false)]
      public bool MediaAgency
      {
         get { return _mediaAgency; }
         set { _mediaAgency = value; }
      }

      [Browsable(false)]
      public String AdvertAttrib1
      {
         get { return _advertAttrib1; }
         set { _advertAttrib1 = value; }
      }

      [Browsable(false)]
      public String AdvertAttrib2
      {
         get { return _advertAttrib2; }
         set { _advertAttrib2 = value; }
      }

      [Browsable(false)]
      public String AdvertAttrib3
      {
         get { return _advertAttrib3; }
         set { _advertAttrib3 = value; }
      }

      [Browsable(false)]
      public String MailInfoTypeId
      {
         get { return _mailInfoTypeId; }
         set { _mailInfoTypeId = value; }
      }
      /// <summary>
      /// The Browsable(false) attribute applies to BatchReferenceOrigin even though a blank line
      /// follows it.
      /// </summary>
      [Browsable(false)]

      public BatchRefOrigin BatchReferenceOrigin
      {
         get { return _batchRefOrigin; }
         set { _batchRefOrigin = value; }
      }

      /// <summary>
      /// BatchReferenceFreeText reads and writes _freeText, not a field named after the property.
      /// </summary>
      [Browsable(false)]
      public String BatchReferenceFreeText
      {
         get { return _freeText; }
         set { _freeText = value; }
      }

      [Browsable(false)]
      public String ASOGyourDescription
      {
         get { return _ASOGyourDescription; }
         set { _ASOGyourDescription = value; }
      }

      [Browsable(false)]
      public String ASOGcustomerRef
      {
         get { return _ASOGcustomerRef; }
         set { _ASOGcustomerRef = value; }
      }

      [Browsable(false)]
      public String ASOGyourRef
      {
         get { return _ASOGyourRef; }
         set { _ASOGyourRef = value; }
      }

      [Browsable(false)]
      public String ASOGconsignmentRef
      {
         get { return _ASOGconsignmentRef; }
         set { _ASOGconsignmentRef = value; }
      }

      [Browsable(false)]
      public String ASOGmagCode
      {
         get { return _ASOGmagCode; }
         set { _ASOGmagCode = value; }
      }

      [Browsable(false)]
      public String ASOGissueID
      {
         get { return _ASOGissueID; }
         set { _ASOGissueID = value; }
      }

      [Browsable(false)]
      public String ASOGdeptID
      {
         get { return _ASOGdeptID; }
         set { _ASOGdeptID = value; }
      }
      #endregion
   }
}
