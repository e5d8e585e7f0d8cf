/*
 * Holds the settings for a 2D barcode's extra field: a text length, a format, how illegal
 * characters are handled, and the list of output fields whose texts make up the extra data.
 * PopulatedExtraFields builds that text, and ExtraLengthWithSpecialChars and FormatLength derive
 * lengths from it. Those two properties read the TwoD_Extra of the current batch's Mailmark
 * settings through SwiftData.Instance; of this object's own members, they use only IllegalChar,
 * Truncated and TextLength. The batch settings must therefore be loaded, with TwoD_Extra assigned,
 * before either property is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using SydaVan.IO;
using SydaVan.IO.Options;
using SydaVan.LL.Utilities;
using static SydaVan.LL.Swift.Options.Mailing.Enums.Format2d;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(TwoDBarcode))]
    [Description("Expand to change the default Two D Barcode settings for the selected carrier.")]
    [Browsable(true)]
    public class TwoDBarcode : ExpandableObjectConverter
    {
        #region Member variables

        private Int32 _length;
        private const String SEEDADDRESSFIELD = "Seed Address Field";
        private Format _format;
        private IllegalChar _illegalChar;
        private List<OutputField> _outputFields;
        /// <summary>
        /// Created along with the object; in this class it is used only to test single characters
        /// with CharacterIsLegal when counting illegal ones.
        /// </summary>
        private SimpleDataTableMapCollection _mapping = new SimpleDataTableMapCollection();
        private int _extraLengthWithSpecialChars;
        #endregion

        #region Properties

        [Browsable(false)]
        public int TextLength
        {
            get { return _length; }
            set { _length = value; }
        }

        [Browsable(false)]
        public Format Format
        {
            get { return _format; }
            set { _format = value; }
        }

        [Browsable(false)]
        public List<OutputField> OutputFields
        {
            get { return _outputFields; }
            set { _outputFields = value; }
        }

        [Description("Handling illegal characters")]
        [Browsable(true)]
        public IllegalChar IllegalChar
        {
            get { return _illegalChar; }
            // Any value other than Illegal or Hide is silently ignored unless Format is Unchanged.
            // For example, with any other Format, assigning a third value keeps the old one. A
            // later change to Format does not recheck the stored value.
            set
            {
                // can only be equal to illegal or hide if it's a new format
                if (value != IllegalChar.Illegal && value != IllegalChar.Hide && Format != Format.Unchanged)
                {
                    return;
                }

                _illegalChar = value;
            }
        }

        public bool AllowTruncation { get; set; }

        // #5177 02-08-2013 Set as true when truncated to remove warning
        [Browsable(false)]
        public bool Truncated { get; set; }

        // #5221 02-08-2013 Added to allow the mailmarks xml to store the length of the extra field
        [Browsable(false)]
        public int ExtraLengthWithSpecialChars
        {
            get
            {
                int extraFieldLength =
                    SwiftData.Instance.Batch.GetSettings().Mailmark.TwoD_Extra.PopulatedExtraFields().Length;

                // Illegal characters are counted only when this object's IllegalChar is Hide. For
                // example, an extra text of 12 characters with 2 failing CharacterIsLegal gives 14
                // under Hide, and 12 otherwise.
                var illegalCharCount = 0;
                if (IllegalChar == IllegalChar.Hide)
                {
                    var extraFields = SwiftData.Instance.Batch.GetSettings().Mailmark.TwoD_Extra.PopulatedExtraFields();

                    foreach (char c in extraFields)
                    {
                        if (!_mapping.CharacterIsLegal(c.ToString()))
                        {
                            illegalCharCount++;
                        }
                    }
                }

                return extraFieldLength += illegalCharCount;
            }
        }

        [Browsable(false)]
        public int FormatLength
        {
            get
            {
                // When Truncated, the batch TwoD_Extra's configured TextLength replaces the
                // measured length. For example, a TextLength of 20 here, with Truncated set and a
                // batch TextLength of 30, gives 50.
                Int32 extraLength;
                // truncation when sending to barcode cage
                if (Truncated)
                    extraLength = SwiftData.Instance.Batch.GetSettings().Mailmark.TwoD_Extra.TextLength;
                else
                    extraLength = SwiftData.Instance.Batch.GetSettings().Mailmark.TwoD_Extra.ExtraLengthWithSpecialChars;

                return TextLength + extraLength;
            }
        }

        #endregion

        /// <summary>
        /// The text of the extra field: each output field that has a text (Description), cut to
        /// its length when one is given.
        /// </summary>
        public string PopulatedExtraFields()
        {
            var text = new System.Text.StringBuilder();
            // A null list gives an empty string rather than an exception.
            if (_outputFields != null)
            {
                foreach (OutputField field in _outputFields)
                {
                    // Null or empty texts add nothing. A Len of 0 or less means no cut: with Len
                    // 4, "ABCDEFG" adds "ABCD", and with Len 0 it adds all seven characters.
                    if (string.IsNullOrEmpty(field.Description)) continue;
                    text.Append(field.Len > 0 && field.Description.Length > field.Len
                        ? field.Description.Substring(0, field.Len) : field.Description);
                }
            }
            return text.ToString();
        }
    }
}
