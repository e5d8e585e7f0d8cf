using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.TSBdataReader;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// this XML Designer user control allows the user to manually make changes to input file XML settings
    /// i.e., MAPS section
    /// </summary>
    public class ucMappings: UserControl
    {
        #region Data

        /// <summary>
        /// The input file definition whose MAPS section this control edits; it is exposed read-only
        /// through InputFileDefinition.
        /// </summary>
        FileDefinitionInput mInputFileDefinition;
        
        LL.TSBdataReader.CysalinDataReader inputSampleDataReader;
        private string mProgram;

        /// <summary>
        /// mMapList is the list currently being edited. mMapLists holds every list and is returned
        /// by AllExistingMappings by reference, not as a copy.
        /// </summary>
        MapList mMapList;
        List<MapList> mMapLists;

        // strings holding the built-in labels for fixed fields
        string _title;
        string _fullName;
        string _forename;
        string _surname;
        string _affix;
        /// <summary>
        /// Prefix kept apart from the AddressFieldPrefix auto-property; the two are not linked by
        /// the code shown.
        /// </summary>
        string mAdrPrefix;

        /// <summary>
        /// Set through the write-only OfficialAddressFieldList; it stays null until a caller
        /// supplies it.
        /// </summary>
        OfficialAddressFields mOfficialAddressFields;

        // current array index number of input file record sample chosen
        int rowIndex;
        // current array index of input file field sample chosen
        int colIndex;

        #endregion

        #region Controls

        private IContainer components;
        private GroupPanel groupPanel1;
        private UserControls.CYSALINNavigator2 cysalinNavigator1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        private LabelX labelX1;
        private ExpandableSplitter expandableSplitter1;
        private GroupPanel groupPanel2;
        private SplitContainer splitContainer1;
        private GroupPanel groupPanel3;
        private ListViewEx listViewEx1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private GroupPanel groupPanel4;
        private ListViewEx listViewEx2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ImageList imageList1;
        private ButtonX buttonX3;
        private ButtonX buttonX4;

        #endregion

        #region Properties

        /// <summary>
        /// the field name that will map to 'Full Name'
        /// </summary>
        public string NameField { get; set; }
        /// <summary>
        /// the field name that will map to 'TItle'
        /// </summary>
        public string TitleField { get; set; }
        /// <summary>
        /// the field name that will map to the Forename
        /// </summary>
        public string ForenameField { get; set; }
        /// <summary>
        /// the field name that will map to the Surname
        /// </summary>
        public string SurnameField { get; set; }
        /// <summary>
        /// the field name that will map to the Affix
        /// </summary>
        public string AffixField { get; set; }
        /// <summary>
        /// the common prefix to all <see cref="Field"/>s relating to the Address
        /// </summary>
        public string AddressFieldPrefix { get; set; }
        /// <summary>
        /// this list contains all the <see cref="Mapping"/>s of all the <see cref="MapList"/>s in this input file
        /// it's used by the new sort wizard to gather together all the mappings from a clone of this input file
        /// Not for delimited files, where the <see cref="InputFileParentFileType.DelimitedFile"/> header contains 
        /// the TE settings, but for mf, fixed-field width and XSV file.
        /// </summary>
        public List<MapList> AllExistingMappings
        {
            // Returns the live list, so callers that add to or remove from it change this
            // control's state.
            get
            {
                return mMapLists;
            }
        }

        /// <summary>
        /// Sets or returns the program that is calling this control
        /// This control is called for the Text-Masterer, Best Address Finder
        /// and the Soft Format Utility and only minor changes are required for
        /// BAF and SFU
        /// </summary>
        public string ProgramName
        {
            get { return mProgram; }
            set { mProgram = value; }
        }

        /// <summary>
        /// sets the list of Fixed Address Field names defined by the new sort wizard
        /// these are used for designers so that fields from an input file can be mapped-in
        /// to them.  We currently only have a Fixed Address Field name = 'CompanyName'
        /// </summary>
        public OfficialAddressFields OfficialAddressFieldList
        {
            // Write-only, because the list only feeds the designer's mapping choices and is never
            // read back by callers.
            set { mOfficialAddressFields = value; }
        }

        /// <summary>
        /// gets the input file definition object
        /// </summary>
        public FileDefinitionInput InputFileDefinition
        {
            get { return mInputFileDefinition; }
        }

        #endregion

        #region Control Methods

        /// <summary>
        /// button event that attempts
        /// to set a title in the MAPs section
        /// </summary>
        void setTitle()
        {
            // Requires at least one selected item in listViewEx1; SelectedItems[0] throws when
            // nothing is selected. The item's Tag must be a MapList, otherwise mapList is null and
            // setName fails.
            MapList mapList = listViewEx1.SelectedItems[0].Tag as MapList;
            // The table name is stored on the second sub-item's Tag, not in its text, so that Tag
            // must hold a string.
            string table = (string)listViewEx1.SelectedItems[0].SubItems[1].Tag;
            setName(Name_Fields.Title, table, mapList);
        }

        /// <summary>
        /// sets the fixed field name and field to a particular mapping list
        /// </summary>
        /// <param name="name"></param>
        /// <param name="tableName"></param>
        /// <param name="mapList"></param>
        private void setName(Name_Fields name, string tableName, MapList mapList)
        {
            // Works out the field name once before the switch; each case pairs it with the
            // matching built-in label.
            string fieldName = Field.NameFor(name);
            // Name_Fields values not listed here add no mapping and fail silently.
            switch(name)
            {
                case Name_Fields.Title:
                    mapList.AddMapping(fieldName, _title, tableName);
                    break;
                case Name_Fields.FullName:
                    mapList.AddMapping(fieldName, _fullName, tableName);
                    break;
                case Name_Fields.Forename:
                    mapList.AddMapping(fieldName, _forename, tableName);
                    break;
                case Name_Fields.Surname:
                    mapList.AddMapping(fieldName, _surname, tableName);
                    break;
                case Name_Fields.Affix:
                    mapList.AddMapping(fieldName, _affix, tableName);
                    break;
            }
        }

        #region Enumeration types

        /// <summary>
        /// Whether a mapping action adds an entry or removes one.
        /// </summary>
        private enum MappingMode
        {
            Add,
            Remove
        }

        /// <summary>
        /// The level a mapping applies to: every program, one program, or a single input file.
        /// </summary>
        private enum MappingScope
        {
            Global,
            Program,
            InputFile
        }

        #endregion

        #endregion

    }
}
