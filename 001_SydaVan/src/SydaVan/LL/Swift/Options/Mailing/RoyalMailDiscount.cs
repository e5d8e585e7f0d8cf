/*
 * Holds the discount choices for a Royal Mail mailing: the mailing type and the sustainable mail
 * option, each an enum with its own grid description. Both start at their enum's zero value.
 * RoyalMail.Discounts holds an instance of this class but does not create one.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
   [Serializable]
   [TypeConverter(typeof(RoyalMailDiscount))]
   [Description("Expand to change the Royal Mail Discount default settings for the application.")]
   [Browsable(true)]
   public class RoyalMailDiscount : ExpandableObjectConverter
   {
      #region Member variables
      private Mailtype _mailingType;
      private SustainableMail _sustainableMail;
      #endregion

      #region Properties

      [Description("What is the purpose of the mailing")]
      public Mailtype MailingType
      {
         get { return _mailingType; }
         set { _mailingType = value; }
      }

      [Description("The sustainable mail discout to apply")]
      public SustainableMail SustainableMail
      {
         get { return _sustainableMail; }
         set { _sustainableMail = value; }
      }
      #endregion
   }
}
