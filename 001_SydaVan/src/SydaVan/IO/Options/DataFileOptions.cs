/*
 * Holds the output settings for data files. OutputField describes one output field: its name,
 * length, description, the source field it comes from and a client-facing name. DataFileOptions
 * gathers the folder, file root, format, field delimiter, header-row and enclose flags, the field
 * list and merge and naming switches. It names its own class as its TypeConverter and derives from
 * ExpandableObjectConverter, so a property grid shows it as an expandable entry in the Output
 * category.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SydaVan.IO.Columns;
using System.Xml.Serialization;

namespace SydaVan.IO.Options
{
    public class OutputField
    {
        private string _fieldName;
        private int _len;
        private string _description;
        private string _sourcefield;
        private string _clientFieldName;


        public string FieldName { get => this._fieldName; set => this._fieldName = value; }
        public int Len { get => this._len; set => this._len = value; }
        public string Description { get => this._description; set => this._description = value; }
        public string SourceField { get => this._sourcefield; set => this._sourcefield = value; }
        /// <summary>
        /// Backed by _clientFieldName, so the property name and field name differ.
        /// </summary>
        public string ClientAddressFieldName { get => this._clientFieldName; set => this._clientFieldName = value; }

    }

    /// <summary>
    /// The type serves as its own converter, which is what makes it expand in a property grid.
    /// </summary>
    [TypeConverter(typeof(DataFileOptions))]
    [Category("Output"), Description("Expand to change the output default settings for the application."), Browsable(true)]
    public class DataFileOptions : ExpandableObjectConverter
    {
        private string _folder;
        private string _fileRoot;
        private OutputFileFormat _format;
        /// <summary>
        /// A string, so a delimiter can be longer than one character.
        /// </summary>
        private string _fieldDelimiter;
        private bool _includeFieldHeaderRow;
        /// <summary>
        /// Null until set; no list is created here.
        /// </summary>
        private List<OutputField> _outputFields;
        private bool _mergeInputs;
        private bool _encloseField;
        private bool _useClientAddressFieldnames;
        /// <summary>
        /// Like the other bool settings it starts false.
        /// </summary>
        private bool _inputFilenameAsFileRoot;


        public bool UseClientAddressFieldnames { get => _useClientAddressFieldnames; set => _useClientAddressFieldnames = value; }
        public bool InputFilenameAsFileRoot { get => _inputFilenameAsFileRoot; set => _inputFilenameAsFileRoot = value; }
        public string Folder { get => _folder; set => _folder = value; }
        public string FileRoot { get => _fileRoot; set => _fileRoot = value; }
        public OutputFileFormat Format { get => _format; set => _format = value; }
        public string FieldDelimiter { get => _fieldDelimiter; set => _fieldDelimiter = value; }
        public bool IncludeFieldHeaderRow { get => _includeFieldHeaderRow; set => _includeFieldHeaderRow = value; }
        public List<OutputField> OutputFields { get => _outputFields; set => _outputFields = value; }
        public bool EncloseField { get => _encloseField; set => _encloseField = value; }
        public bool MergeInputs { get => _mergeInputs; set => _mergeInputs = value; }
    }
}
