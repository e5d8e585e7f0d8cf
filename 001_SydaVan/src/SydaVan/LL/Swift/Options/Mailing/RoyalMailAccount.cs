/*
 * Holds a Royal Mail account number and name as plain strings, shown as an expandable node with
 * its own grid description. Both start null and are stored as given; since the number is a string,
 * leading zeros are kept and no digit check is made.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

using SydaVan.IO;
using SydaVan.IO.Options;
using SydaVan.LL.Swift.Options.Services;
using SydaVan.LL.Utilities;


namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(RoyalMailAccount))]
    [Description("Expand to change the Royal Mail account settings.")]
    [Browsable(true)]
    public class RoyalMailAccount : ExpandableObjectConverter
    {
        #region Member variables

        private String _accountNumber;
        private String _accountName;
        #endregion

        #region Properties

        public String AccountNumber
        {
            get { return _accountNumber; }
            set { _accountNumber = value; }
        }

        public String AccountName
        {
            get { return _accountName; }
            set { _accountName = value; }
        }
        #endregion


    }
}
