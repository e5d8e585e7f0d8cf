using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using MySql.Data.MySqlClient;

using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.Swift.Options;
using SydaVan.LL.Swift.Options.Database;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// This wizard allows the creation and modification of an ODBC Query definition
    /// that will either return the input file information to the FA program for
    /// analysis purposes or create a SQL query to be sent to the database at the start of
    /// the sortation
    /// </summary>
    public class frmODBCwizard: Form
    {

        #region Data

        /// <summary>
        /// Filled in by the wizard and handed back to the caller through OdbcDefinition; it stays
        /// null until the wizard has built one.
        /// </summary>
        LL.FileAnalyserObjects.ODBCDefinition mOdbcDefinition;

        /// <summary>
        /// the definitions of the SqlParemters in the Query
        /// </summary>
        List<ucSQLparameter> mSqlParameterDefinitions = new List<ucSQLparameter>();

        /// <summary>
        /// the definitions of the SqlParemters in the Query
        /// </summary>
        List<ucMySqlParameter> mMySqlParameterDefinitions = new List<ucMySqlParameter>();

        /// <summary>
        /// Collects the DSA check boxes so they can be worked through as a group rather than one
        /// field at a time.
        /// </summary>
        List<CheckBoxX> mDsaCheckBoxes = new List<CheckBoxX>();

        /// <summary>
        /// Page references kept as fields alongside the designer's wizardPage fields, so code can
        /// reach each page by its step in the wizard.
        /// </summary>
        WizardPage mWizardPage1;
        WizardPage mWizardPage2;
        WizardPage mWizardPage3;
        WizardPage mWizardPage4;
        WizardPage mWizardPage5;
        WizardPage mWizardPage6;
        WizardPage mWizardPage7;
        WizardPage mWizardPage8;
        WizardPage mWizardPage9;

        #endregion



        /// <summary>
        /// Backing field kept apart from the MySQLsettings auto-property; the two are not linked by
        /// any code shown here.
        /// </summary>
        private LL.Swift.Options.Database.MySqlSettings mMySQLsettings;

        #region Controls

        private IContainer components;
        private Wizard wizard1;
        private WizardPage wizardPage1;
        private WizardPage wizardPage2;
        private ComboBox comboBox1;
        private CheckBoxX checkBoxX1;
        private CheckBoxX checkBoxX2;
        private CheckBoxX checkBoxX3;
        private CheckBoxX checkBoxX4;
        private CheckBoxX checkBoxX5;
        private LabelX labelX1;
        private WizardPage wizardPage3;
        private LabelX labelX2;
        private ComboBox comboBox2;
        private TextBoxX textBoxX1;
        private LabelX labelX3;
        private LabelX labelX4;
        private WizardPage wizardPage4;
        private CheckBoxX checkBoxX6;
        private CheckBoxX checkBoxX7;
        private CheckBoxX checkBoxX8;
        private CheckBoxX checkBoxX9;
        private WizardPage wizardPage5;
        private ListBox listBox1;
        private WizardPage wizardPage6;
        private WizardPage wizardPage7;
        private ButtonX buttonX1;
        private TextBoxX textBoxX2;
        private CheckBoxX checkBoxX10;
        private WizardPage wizardPage8;
        private CheckBoxX checkBoxX11;
        private WizardPage wizardPage9;
        private OpenFileDialog openFileDialog1;
        private Panel panel1;
        private Panel panel2;
        private TextBoxX textBoxX3;
        private LabelX labelX5;
        private CheckBoxX checkBoxX12;
        private RichTextBox richTextBox1;
        private CheckBoxX checkBoxX13;
        private CheckBoxX checkBoxX14;
        private WizardPage wizardPage10;
        private TextBoxX textBoxX4;
        private TextBoxX textBoxX5;
        private LabelX labelX6;
        private LabelX labelX7;
        private TextBoxX textBoxX6;
        private TextBoxX textBoxX7;
        private LabelX labelX8;
        private LabelX labelX9;
        private LabelX labelX10;
        private HelpProvider helpProvider1;

        #endregion

        #region Properties

        /// <summary>
        /// the odbc connection object to be returned on OK.
        /// </summary>
        public LL.FileAnalyserObjects.ODBCDefinition OdbcDefinition
        {
            // Returns the field by reference, so changes the caller makes affect the wizard's own
            // definition object.
            get { return mOdbcDefinition; }
        }

        /// <summary>
        /// timeout setting to allow larger queries
        /// </summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// Auto-property with no link to mMySQLsettings, so setting one does not change the other.
        /// </summary>
        public LL.Swift.Options.Database.MySqlSettings MySQLsettings { get; set; }

        #endregion

    }
}
