using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.TSBdataReader;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// This user control is used in conjunction with the Sort Programme Wizard (frmNewSortWizard)
    /// and other places where we need to manually make changes to an input file's XML settings
    /// allows the user to set up the Fixed-Field-Width definition (used by the Universal Sort Engine)
    /// for the input file
    /// </summary>
    public class ucFixedFieldDelimited : UserControl
    {

        #region Data
        /// <summary>
        /// Rows bound to the grid. A BindingList is used so that adding or removing rows updates
        /// dataGridViewX1 without a manual refresh.
        /// </summary>
        private BindingList<FixedFieldDelimitedDataRow> fFDI;
        private FileDefinitionInput fixedFieldInputFile;
        /// <summary>
        /// Records whether the grid has focus, so that key and edit handling can tell grid edits
        /// apart from edits made elsewhere.
        /// </summary>
        private bool gridHasFocus;

        #endregion

        #region Controls

        private IContainer components;
        private GroupPanel groupPanel1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        private ButtonX buttonX3;
        private ButtonX buttonX4;
        private LabelX labelX1;
        private ExpandableSplitter expandableSplitter1;
        private DataGridViewX dataGridViewX1;
        private UserControls.CYSALINNavigator2 cysalinNavigator1;

        #endregion

        #region Properties

        /// <summary>
        /// gets the input file definition object
        /// </summary>
        public FileDefinitionInput InputFileDefinition
        {
            // Read-only; the definition is built inside the control and is not supplied by the
            // caller.
            get { return fixedFieldInputFile; }
        }

        #endregion

    }
}
