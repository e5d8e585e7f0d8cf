/*
 * Holds the poster's name, address and postcode as auto-properties, shown as an expandable grid
 * node. The values start null and are stored with no format check.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(RoyalMailPoster))]
    [Description("Expand to change the Royal Mail poster settings.")]
    [Browsable(true)]
    public class RoyalMailPoster : ExpandableObjectConverter
    {
        private string _name;
        private string _address;
        private string _postcode;

      public string PosterName { get; set; }

      public string PosterAddress { get; set; }

      public string PosterPostcode { get; set; }
   }
}
