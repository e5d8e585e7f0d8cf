using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using SydaVan.LL.FileAnalyserObjects;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// This user control belongs mainly to the Sort Programme Wizard (frmNewSortWizard)
    /// it allows the user to set up the XSV definition
    /// for the input file
    /// </summary>
    public class ucXsvFieldDelimited: UserControl
    {

        #region Data
        /// <summary>
        /// Default number of records read to preview the file. A value of zero or below leaves the
        /// control with nothing to show.
        /// </summary>
        int mSampleSize = 100;
        /// <summary>
        /// Separators offered by default: comma, tab and semicolon, in that order of preference.
        /// </summary>
        List<Char> commonSeparators = new List<Char> {',', '\t', ';'};
        private FileDefinitionInput xsvInputFile;

        #endregion

        #region Controls

        private IContainer components;
        private GroupPanel groupPanel1;
        private TextBoxX textBoxX1;
        private LabelX labelX1;
        private TextBoxX textBoxX2;
        private CheckBoxX checkBoxX1;
        private CheckBoxX checkBoxX2;
        private CheckBoxX checkBoxX3;
        private CheckBoxX checkBoxX4;
        private LabelX labelX2;
        private ExpandableSplitter expandableSplitter1;
        private DataGridViewX dataGridViewX1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;

        #endregion

        #region Properties

        /// <summary>
        /// gets or sets the sample size used to present the file
        /// the same as TSBdataReader.DataReaderOptions.SampleSize
        /// </summary>
        public int SampleSize
        {
            get { return mSampleSize; }
            set { mSampleSize = value; }
        }

        /// <summary>
        /// gets or sets the characters offered as field separators
        /// </summary>
        internal List<Char> DelimiterChars
        {
            get { return commonSeparators; }
            set { commonSeparators = value; }
        }

        /// <summary>
        /// gets the input file definition object
        /// </summary>
        public FileDefinitionInput InputFileDefinition
        {
            get { return xsvInputFile; }
        }

        #endregion

    }
}
