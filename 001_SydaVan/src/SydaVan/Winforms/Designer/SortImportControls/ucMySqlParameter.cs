using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MySql.Data.MySqlClient;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// A user control that allows the designer to create a ODBC SQL query
    /// </summary>
    public class ucMySqlParameter: UserControl
    {
        #region Data

        /// <summary>
        /// Exposed directly by DefinedSqlParameter, so the caller and the control share the same
        /// parameter object.
        /// </summary>
        MySqlParameter mSqlParameter;

        #endregion

        #region Controls

        private IContainer components;
        private TextBoxX textBoxX1;
        private LabelX labelX1;

        #endregion

        #region Properties

        /// <summary>
        /// Not copied on get or set; changing the returned parameter changes the one held by the
        /// control.
        /// </summary>
        public MySqlParameter DefinedSqlParameter
        {
            get { return mSqlParameter; }
            set { mSqlParameter = value; }
        }

    
        #endregion
    }
}
