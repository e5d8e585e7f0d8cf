/*
 * Holds one SourceField string as an expandable grid node.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;


namespace SydaVan.LL.Swift.Options.UI
{
    [Serializable]
    [TypeConverter(typeof(Tokens))]
    public class Tokens : ExpandableObjectConverter
    {
        string _sourceField;

        /// <summary>
        /// ReadOnly(true) blocks editing in the grid only, so code can still set this property.
        /// </summary>
        [ReadOnly(true)]
        public string SourceField { get; set; }
    }
}
