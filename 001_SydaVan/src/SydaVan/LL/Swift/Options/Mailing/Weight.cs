using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    /// <summary>
    /// Groups the weight settings; which value applies depends on Style.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(Weight))]
    [Description("Expand to change the weight settings for a bulk mailing.")]
    [Browsable(true)]
    public class Weight : ExpandableObjectConverter
    {
        private WeightStyle _style;
        private int _weightForFixed;
        private String _fieldForMixed;
        private int _defaultMixedWeight;

        /// <summary>
        /// Stores whether all items in a bulk mailing will have the same weight or whether weights differ depending on the item.
        /// </summary>
        public WeightStyle Style
        {
            get
            {
                return this._style;
            }
            set
            {
                this._style = value;
            }
        }

        /// <summary>
        /// When a mailing is Fixed Weight then all items in the mailing will have the same weight.
        /// </summary>
        public int WeightForFixed
        {
            get
            {
                return this._weightForFixed;
            }
            set
            {
                this._weightForFixed = value;
            }
        }

        /// <summary>
        /// The default value for an item weight if no specific value is provided when Mixed Weight is used.
        /// </summary>
        public int DefaultMixedWeight
        {
            get
            {
                return this._defaultMixedWeight;
            }
            set
            {
                this._defaultMixedWeight = value;
            }
        }

        /// <summary>
        /// The field that stores the weight for each item when Mixed wright is used.
        /// </summary>
        public String FieldForMixed
        {
            get
            {
                return this._fieldForMixed;
            }
            set
            {
                this._fieldForMixed = value;
            }
        }
    }
}
