/*
 * Holds the clean-up options for an input file's address fields: two search strings, three on/off
 * flags, and comma-separated lists of field names chosen by ticking check boxes. Each property
 * reads or writes its control directly, so the values are only as current as what is on screen.
 * The default rules object is the one value kept in a field. The field-list properties turn the
 * ticked boxes of a group panel into a string such as 'Town,County' and back again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SydaVan.LL.Swift.Options.AddressFields;
using SydaVan.LL.Swift.Options.Inputs;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// this user control is used to enter the settingst that control the clean-up rules
    /// of the input file comprising removal of punctuation, removal of unions words, local
    /// postcoding
    /// </summary>
    public class ucAddressFields: UserControl
    {
        #region Data

        /// <summary>
        /// Default rules object; DefaultSettings stores and returns it exactly as given, with no
        /// copying or checks.
        /// </summary>
        AddressFieldDefaultRules mInternalSettings;
        bool mOutOfContext;
        List<string> currentFields;

        List<OfficialAddressField> punctuationFields;

        #endregion

        #region Controls

        private IContainer components;
        private GroupPanel groupPanel1;
        private LabelX labelX1;
        private GroupPanel groupPanel2;
        private CheckBoxX checkBox2;
        private TextBoxX textBoxX1;
        private CheckBoxX checkBox3;
        private TextBoxX textBoxX2;
        private TextBoxX textBoxX3;
        private LabelX labelX2;
        private CheckBoxX checkBox4;
        private TextBoxX textBoxX4;
        private LabelX labelX3;
        private Splitter splitter1;
        private ButtonX buttonX1;
        private CheckBoxX checkBox5;
        private TextBoxX textBoxX5;
        private LabelX labelX4;

        #endregion

        #region Properties

        public AddressFieldDefaultRules DefaultSettings
        {
            get { return mInternalSettings; }
            set { mInternalSettings = value; }
        }
        /// <summary>
        /// The search strings and flags below have no backing fields; each reads and writes its
        /// control directly, so a read returns what the control currently holds.
        /// </summary>
        public string TownSearch
        {
            get { return textBoxX1.Text; }
            set { textBoxX1.Text = value; }
        }
        public string PostcodeSearch
        {
            get { return textBoxX2.Text; }
            set { textBoxX2.Text = value; }
        }
        public bool FixPostcode
        {
            get { return checkBox3.Checked; }
            set { checkBox3.Checked = value; }
        }

        public bool RemovePunctuation
        {
            get { return checkBox4.Checked; }
            set { checkBox4.Checked = value; }
        }

        public bool RemoveUnionWords
        {
            get { return checkBox5.Checked; }
            set { checkBox5.Checked = value; }
        }

        /// <summary>
        /// Builds a comma-separated list of the Text of every ticked check box in groupPanel1, in
        /// the panel's control order, skipping other control types. Each match is prefixed with a
        /// comma, so ticking 'Town' and 'County' gives ',Town,County', which the leading-comma
        /// strip turns into 'Town,County'. With nothing ticked the result is an empty string.
        /// </summary>
        public string PunctuationFields
        {
            get
            {
                string output = "";
                foreach(Control c in groupPanel1.Controls)
                {
                    if(c is CheckBoxX && ((CheckBoxX) c).Checked)
                    {
                        output += "," + ((CheckBoxX) c).Text;
                    }
                }
                if(output.StartsWith(","))
                {
                    // Trim only touches the ends of the whole string. No spaces are added between
                    // items, which keeps the setter's exact-text match working on a round trip.
                    output = output.Substring(1).Trim();
                }
                return output;
            }
            // Splits on commas and ticks each box whose Text equals a piece exactly, so
            // 'Town,County' ticks both boxes but 'Town, County' misses ' County'. Boxes are only
            // ever ticked, never cleared, so setting a shorter list leaves earlier ticks in place.
            // The value must not be null, because Split is called on it.
            set
            {
                string[] values = value.Split(',');
                foreach(string s in values)
                {
                    foreach(Control c in groupPanel1.Controls)
                    {
                        if(c is CheckBoxX && ((CheckBoxX) c).Text == s)
                        {
                            ((CheckBoxX) c).Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same join and split as PunctuationFields, applied to the check boxes in groupPanel2.
        /// </summary>
        public string UnionWordsFields
        {
            get
            {
                string output = "";
                foreach(Control c in groupPanel2.Controls)
                {
                    if(c is CheckBoxX && ((CheckBoxX) c).Checked)
                    {
                        output += "," + ((CheckBoxX) c).Text;
                    }
                }
                if(output.StartsWith(","))
                {
                    output = output.Substring(1).Trim();
                }
                return output;
            }
            set
            {
                string[] values = value.Split(',');
                foreach(string s in values)
                {
                    foreach(Control c in groupPanel2.Controls)
                    {
                        if(c is CheckBoxX && ((CheckBoxX) c).Text == s)
                        {
                            ((CheckBoxX) c).Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds and parses its list the same way, also reading the boxes of groupPanel2.
        /// </summary>
        public string DuplicateLineFields
        {
            get
            {
                string output = "";
                foreach(Control c in groupPanel2.Controls)
                {
                    if(c is CheckBoxX && ((CheckBoxX) c).Checked)
                    {
                        output += "," + ((CheckBoxX) c).Text;
                    }
                }
                if(output.StartsWith(","))
                {
                    output = output.Substring(1).Trim();
                }
                return output;
            }
            set
            {
                string[] values = value.Split(',');
                foreach(string s in values)
                {
                    foreach(Control c in groupPanel2.Controls)
                    {
                        if(c is CheckBoxX && ((CheckBoxX) c).Text == s)
                        {
                            ((CheckBoxX) c).Checked = true;
                        }
                    }
                }
            }
        }


        #endregion


    }
}
