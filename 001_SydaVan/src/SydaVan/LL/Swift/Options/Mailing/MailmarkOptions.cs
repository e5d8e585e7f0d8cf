/*
 * Batch-wide Mailmark options: whether to wait on a locked supply chain ID, where supply chain IDs
 * are looked up, the mail cell XML extension, and a volume override. It also sets how
 * customer-reference and originator data are truncated, and whether 2D-extra, batch-reference and
 * campaign-name text may be truncated. Every member is a plain property with no logic, grouped
 * under the Mailmark category in a PropertyGrid.
 */
using System;
using System.Drawing.Design;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using SydaVan.IO;

namespace SydaVan.LL.Swift.Options.Mailing
{
   [Serializable]
   [TypeConverter(typeof(MailmarkOptions))]
   public class MailmarkOptions : ExpandableObjectConverter
   {
      #region Member variables
      #region Mailmark File Format
      private Boolean _waitOnLockedSupplyChainId;

      /// <summary>
      /// Stored as a string; nothing here checks that it names an existing lookup.
      /// </summary>
      private String _SCIDsLookup;

      /// <summary>
      /// Held exactly as given; nothing here adds or strips a leading dot.
      /// </summary>
      private String _mailCellXmlExtension;

      private bool _volumeOverride;

      // How should the program truncate data?
      private TruncationAction _originatorDataTruncationAction;

      private bool _allow2dExtraTruncation;

      private bool _allowBatchRefTruncation;

      private bool _allowCampaignNameTruncation;
      #endregion
      #endregion

      /// <summary>
      /// The empty constructor leaves every field at its default: false, null, or the
      /// TruncationAction zero value.
      /// </summary>
      public MailmarkOptions()
      {
      }

      #region Properties
      #region Mailmark
      [Category("Mailmark")]
      public bool WaitOnLockedSupplyChainId
      {
         get { return _waitOnLockedSupplyChainId; }
         set { _waitOnLockedSupplyChainId = value; }
      }

      [Category("Mailmark")]
      public String SCIDsLookup
      {
         get { return _SCIDsLookup; }
         set { _SCIDsLookup = value; }
      }

      [Category("Mailmark")]
      public String MailCellXMLExtension
      {
         get { return _mailCellXmlExtension; }
         set { _mailCellXmlExtension = value; }
      }

      [Category("Mailmark")]
      public Boolean VolumeOverride
      {
         get { return _volumeOverride; }
         set { _volumeOverride = value; }
      }

      /// <summary>
      /// Unlike OriginatorDataTruncationAction, this is an auto-property with no named backing
      /// field.
      /// </summary>
      [Category("Mailmark")]
      public TruncationAction CustomerRefTruncationAction { get; set; }

      [Category("Mailmark")]
      public TruncationAction OriginatorDataTruncationAction
      {
         get { return _originatorDataTruncationAction; }
         set { _originatorDataTruncationAction = value; }
      }

      [Category("Mailmark")]
      public Boolean Allow2DExtraTruncation

      {
         get { return _allow2dExtraTruncation; }
         set { _allow2dExtraTruncation = value; }
      }

      [Category("Mailmark")]
      public Boolean AllowBatchRefTruncation
      {
         get { return _allowBatchRefTruncation; }
         set { _allowBatchRefTruncation = value; }
      }

      [Category("Mailmark")]
      public Boolean AllowCampaignNameTruncation
      {
         get { return _allowCampaignNameTruncation; }
         set { _allowCampaignNameTruncation = value; }
      }
      #endregion
      #endregion
   }
}
