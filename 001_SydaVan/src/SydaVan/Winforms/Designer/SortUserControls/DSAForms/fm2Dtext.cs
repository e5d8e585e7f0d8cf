/*
 * Form built on the DotNetBar Office2007Form that keeps state for 2D barcode text. It holds a
 * barcode and a header barcode, the loaded input data files, a transfer list, text state and
 * system settings, and a list of text file names, next to its buttons, combo boxes, list views and
 * check boxes. The public twoDbarcode auto-property has its own storage, apart from the private
 * Obj2DBarcode field, so setting one does not change the other. The nested FormatComboItem pairs a
 * Format2d.Format value with a caption and a version number. The private TextMode enum names three
 * actions: adding a data file, deleting one and placing a placeholder.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SydaVan.IO.Columns.LegacyFields;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.GeneralSettings;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.Mailing.Enums;
using DevComponents.DotNetBar;
using SydaVan.IO.Columns;
using SydaVan.LL.Swift.Options.Mailing;
using SydaVan.UI.Wrappers.Settings;

namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    public partial class fm2Dtext : Office2007Form
    {
        /// <summary>
        /// Two separate TwoDBarcode instances, one for the barcode and one for its header; changing
        /// one leaves the other as it was.
        /// </summary>
        private TwoDBarcode Obj2DBarcode;
        private TwoDBarcode Obj2DHeader;
        private List<InputDataFile> ObjLoadedDatafiles;
        private TransferList ObjTransferList;
        private DsaTextState ObjuiConfigSettings;
        private SystemSettings ObjSystemSettings;
        private List<string> ObjTextFileList;
        private bool BoolRecreateNodes;
        private IContainer components;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ButtonX buttonX7;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.ButtonX buttonX8;
        private DevComponents.DotNetBar.ButtonX buttonX9;
        private DevComponents.DotNetBar.ButtonX buttonX10;
        private DevComponents.DotNetBar.ButtonX buttonX11;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.ButtonX buttonX12;
        private DevComponents.DotNetBar.ButtonX buttonX13;
        private DevComponents.DotNetBar.ButtonX buttonX14;
        private DevComponents.DotNetBar.ButtonX buttonX15;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.ButtonX buttonX16;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX5;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// Standard Windows Forms HelpProvider, which can attach help text or topics to the form's
        /// controls.
        /// </summary>
        private HelpProvider helpProvider1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX7;

        /// <summary>
        ///     2D barcode properties
        /// </summary>
        public TwoDBarcode twoDbarcode { get; set; }

        /// <summary>
        ///     Combo item class
        /// </summary>
        public class FormatComboItem
        {
            /// <summary>
            /// The format value returned by Format; the caption and version sit beside it with no
            /// public getter in this class.
            /// </summary>
            private Format2d.Format intFormat;
            private string strCaption;
            private int intVers;

            /// <summary>
            /// Length of the barcode
            /// </summary>
            public int FormatLength
            {
                get
                {
                   return 0;
                }
            }

            /// <summary>
            /// Format enum value
            /// </summary>
            public Format2d.Format Format
            {
                // Has no setter, so callers can read the format through this property but cannot
                // change it.
                get { return intFormat; }
            }
        }

        /// <summary>
        /// Private, so only fm2Dtext's own code can use these three modes; their values are 0, 1
        /// and 2 in the order listed.
        /// </summary>
        private enum TextMode
        {
            AddDataFile,
            DeleteDataFile,
            PlacePlaceholder
        }
    }
}
