using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.UI
{
    /// <summary>
    /// Account list for the Whistl combo boxes, expandable in the grid (as UKMailCombos).
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(TNTCombos))]
    public class TNTCombos : ExpandableObjectConverter
    {
        private List<string> _accounts = new List<string>();

        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> Accounts { get => _accounts; set => _accounts = value; }
    }
}
