using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// Holds the design information for a particular SQL parameter object
    /// to be used in the Query (visits <see cref="frmODBCwizard"/> in the
    /// <see cref="ucXsvFieldDelimited"/> control.
    /// </summary>
    public class ucSQLparameter: UserControl
    {

        #region Data

        /// <summary>
        /// The SQL Server counterpart of ucMySqlParameter. The property shares the object rather
        /// than cloning it.
        /// </summary>
        SqlParameter mSqlParameter;
        #endregion

        #region Controls

        private IContainer components;
        private LabelX labelX1;
        private TextBoxX textBoxX1;

        #endregion

        #region Properties

        /// <summary>
        /// Get and set pass the same SqlParameter reference, so edits made through either one are
        /// visible to the other.
        /// </summary>
        public SqlParameter DefinedSqlParameter
        {
            get { return mSqlParameter; }
            set { mSqlParameter= value; }
        }
        #endregion

    }
}
