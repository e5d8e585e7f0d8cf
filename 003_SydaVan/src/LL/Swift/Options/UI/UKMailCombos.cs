/*
 * Holds one list of account strings that starts empty and is edited in the grid through the string
 * collection editor.
 */
using SydaVan.LL.Swift.Options.Mailing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.UI
{
    /// <summary>
    /// Account list for the UK Mail combo boxes, expandable in the grid.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(UKMailCombos))]
    public class UKMailCombos : ExpandableObjectConverter
    {
        /// <summary>
        /// The list is created here, so Accounts is not null on a new instance unless the setter is
        /// later given null.
        /// </summary>
        List<string> _accounts = new List<string>();

            [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> Accounts { get => _accounts; set => _accounts = value; }
      
    }
}
