/*
 * Serializable definitions of data inputs for XmlSerializer. FileDefinitionInputList is the
 * inputdefinitions root holding FileDefinitionInput entries; each gives a source's name, path,
 * type, format, separator and qualifier, header flag, login, table, ODBC settings, fields,
 * parameters, XML tables and encoding. The collection types derive from CollectionBase and add a
 * typed Add and indexer so the serializer can read them back. Properties without XML attributes
 * are written under their own names, which is why some are lowercase. ODBCDefinition keeps an ODBC
 * source's connection and extraction settings, and AnalysingObjectState pairs a Guid with a byte
 * state.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using SydaVan.LL.kbCsv;
using SydaVan.LL.FileAnalyserObjects;

namespace SydaVan.LL.FileAnalyserObjects
{
    /// <summary>
    /// Pairs an identifier with a one-byte state.
    /// </summary>
    public class AnalysingObjectState
    {
        private Guid _id;
        private byte _state;

        public Guid Id { get => _id; set => _id = value; }
        public byte State { get => _state; set => _state = value; }
    }

    [Serializable()]
    [XmlType(TypeName = "field")]
    public class FileDefinitionField
    {
        private string _inputName;
        private string _originalname;
        private int _len;
        private int _headerLen;
        private int _dataLen;
        /// <summary>
        /// The element name is the property name, name, while the value lives in _inputName.
        /// </summary>
        public string name { get => _inputName; set => _inputName = value; }


        public string originalName { get => _originalname; set => _originalname = value; }
        /// <summary>
        /// len, Headerlen and Datalen are stored apart; nothing here keeps them in step.
        /// </summary>
        public int len { get => _len; set => _len = value; }

        public int Headerlen { get => _headerLen; set => _headerLen = value; }
        public int Datalen { get => _dataLen; set => _dataLen = value; }
    }


    [Serializable()]
    [TypeConverter(typeof(CollectionConverter))]
    [Browsable(true)]
    public class FileDefinitionFieldCollection : CollectionBase
    {
        /// <summary>
        /// Typed Add, which XmlSerializer needs to read the collection back.
        /// </summary>
        public int Add(FileDefinitionField item)
        {
            // Returns the index of the new item, counting from 0.
            return List.Add(item);
        }

        public FileDefinitionField this[int index]
        {
            // The cast throws InvalidCastException if another type was added through the untyped
            // IList, and a bad index throws ArgumentOutOfRangeException.
            get { return ((FileDefinitionField)List[index]); }
            set { List[index] = value; }
        }

    }




    [Serializable()]
    [XmlType(TypeName = "input")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FileDefinitionInput
    {
        private string _name;
        /// <summary>
        /// quantity and order are strings, so no numeric check is made.
        /// </summary>
        private string _quantity;
        private string _order;
        private string _type;
        private string _format;
        private string _filepath;
        private bool _header_rec;
        private string _password;
        private string _username;
        private string _table;
        private string _seperator;
        private string _qualifier;
        /// <summary>
        /// A flag kept apart from the qualifier character, so quotes can be switched off without
        /// losing the character.
        /// </summary>
        private bool _qualified;
        /// <summary>
        /// DateTime.MinValue until set.
        /// </summary>
        private DateTime _timestamp;
        private string _status;
        /// <summary>
        /// Guid.Empty until set.
        /// </summary>
        private Guid _guid;
        private ParameterDefinitionCollection _parameters;
        /// <summary>
        /// An int here, while ODBCDefinition uses the ODBCExtractionType enum for the same kind of
        /// setting.
        /// </summary>
        private int _OdbcExtractionType;
        private string _ODBCconnectionString;
        private FileDefinitionFieldCollection _fields;
        /// <summary>
        /// Null until set, like the other collections.
        /// </summary>
        private XmlTableDefinitionCollection _xmlTableList;
        private bool _userDefined;
        private int _codePage;
        private Encoding _encoding;
        private float _encodingConfidence;

        public string Name { get => _name; set => _name = value; }

        public string quantity { get => _quantity; set => _quantity = value; }

        public string order { get => _order; set => _order = value; }

        public string type { get => _type; set => _type = value; }

        public string format { get => _format; set => _format = value; }

        public string filepath { get => _filepath; set => _filepath = value; }

        public bool header_rec { get => _header_rec; set => _header_rec = value; }

        public string password { get => _password; set => _password = value; }

        public string username { get => _username; set => _username = value; }

        public string table { get => _table; set => _table = value; }

        public string seperator { get => _seperator; set => _seperator = value; }

        public string qualifier { get => _qualifier; set => _qualifier = value; }

        public bool qualified { get => _qualified; set => _qualified = value; }

        public FileDefinitionFieldCollection fields { get => _fields; set => _fields = value; }

        public DateTime Timestamp { get => _timestamp; set => _timestamp = value; }
        public string Status { get => _status; set => _status = value; }
        public Guid Guid { get => _guid; set => _guid = value; }
        public ParameterDefinitionCollection Parameters { get => _parameters; set => _parameters = value; }
        public int odbcExtractionType { get => _OdbcExtractionType; set => _OdbcExtractionType = value; }
        public string odbcConnectionString { get => _ODBCconnectionString; set => _ODBCconnectionString = value; }

        public XmlTableDefinitionCollection XmlTables { get => _xmlTableList; set => _xmlTableList = value; }
        public bool UserDefined { get => _userDefined; set => _userDefined = value; }
        public int CodePage { get => _codePage; set => _codePage = value; }
        /// <summary>
        /// Left out of the XML, so after reading back Encoding is null and only CodePage and
        /// EncodingConfidence return.
        /// </summary>
        [XmlIgnore()]
        public Encoding Encoding { get => _encoding; set => _encoding = value; }
        public float EncodingConfidence { get => _encodingConfidence; set => _encodingConfidence = value; }
    }

    [Serializable()]
    [XmlRoot(ElementName = "inputdefinitions")]
    [TypeConverter(typeof(FileDefinitionInputList))]
    [Category("Input"), Description("Expand to change the default input definition settings for the application."), Browsable(true)]
    public class FileDefinitionInputList : ExpandableObjectConverter
    {

        private List<FileDefinitionInput> _files;

        /// <summary>
        /// Null until set; XmlSerializer fills it with one element per input when reading.
        /// </summary>
        public List<FileDefinitionInput> inputs { get => this._files; set => _files = value; }
    }




    [Serializable()]
    [XmlRoot(ElementName = "dllfilesroot")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ODBCDefinition
    {
        private string m_servername;
        private string m_databasename;
        private string m_username;
        private string m_password;
        /// <summary>
        /// m_datatype and m_extractionType are enums, unlike the int used in FileDefinitionInput.
        /// </summary>
        private ODBCDataType m_datatype;
        private ODBCExtractionType m_extractionType;
        private string m_connectionstring;
        private string m_fileformat;
        private int m_recordcount;
        private ParameterDefinitionCollection m_parametersList;
        private XmlTableDefinitionCollection m_xmlTableList;
        private string m_filepath;
        /// <summary>
        /// Its unit is not fixed here.
        /// </summary>
        private int m_timeout;
        private string m_extractionCriteria;
        public string FileFormat { get => m_fileformat; set => m_fileformat = value; }


        public string Filepath { get => m_filepath; set => m_filepath = value; }
        public int Timeout { get => m_timeout; set => m_timeout = value; }
        public int RecordCount { get => m_recordcount; set => m_recordcount = value; }




        public string ServerName { get => m_servername; set => m_servername = value; }
        public string DatabaseName { get => m_databasename; set => m_databasename = value; }
        public string Username { get => m_username; set => m_username = value; }
        public string Password { get => m_password; set => m_password = value; }
        public ODBCExtractionType ExtractType { get => m_extractionType; set => m_extractionType = value; }
        public string ExtractionCriteria { get => m_extractionCriteria; set => m_extractionCriteria = value; }
        public ODBCDataType DataSourceType { get => m_datatype; set => m_datatype = value; }
        public ParameterDefinitionCollection Parameters { get => m_parametersList; set => m_parametersList = value; }
        public XmlTableDefinitionCollection XmlTables { get => m_xmlTableList; set => m_xmlTableList = value; }
        public string ConnectionString { get => m_connectionstring; set => m_connectionstring = value; }

    }

    /// <summary>
    /// Typed collection of ParameterDefinition items for XML reading and property-grid editing.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(CollectionConverter))]
    [Browsable(true)]
    public class ParameterDefinitionCollection : CollectionBase
    {

        /// <summary>
        /// Typed Add, which XmlSerializer needs to read the collection back.
        /// </summary>
        public int Add(ParameterDefinition item)
        {
            // Returns the index of the new parameter.
            return List.Add(item);
        }

        public ParameterDefinition this[int index]
        {
            // Casts each item, so an item of another type stored through the untyped IList throws
            // here.
            get { return ((ParameterDefinition)List[index]); }
            set { List[index] = value; }
        }

    }


    [Serializable()]
    [XmlType(TypeName = "Parameter")]
    public class ParameterDefinition
    {
        private string _name;
        private string _value;

        private string _type;
        public string ParameterName { get => _name; set => _name = value; }
        public string ParameterValue { get => _value; set => _value = value; }
        public string ParameterType { get => _type; set => _type = value; }
    }

    [Serializable()]
    [XmlType(TypeName = "XmlTable")]
    public class XmlTableDefinition
    {
        private string m_name;
        private bool m_include;
        public string TableName { get => m_name; set => m_name = value; }
        public bool Include { get => m_include; set => m_include = value; }
    }

    /// <summary>
    /// Typed collection of XmlTableDefinition items.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(CollectionConverter))]
    [Browsable(true)]
    public class XmlTableDefinitionCollection : CollectionBase
    {
        /// <summary>
        /// Typed Add, which XmlSerializer needs to read the collection back.
        /// </summary>
        public int Add(XmlTableDefinition item)
        {
            return List.Add(item);
        }

        public XmlTableDefinition this[int index]
        {
            // Casts each item back to XmlTableDefinition.
            get { return ((XmlTableDefinition)List[index]); }
            set { List[index] = value; }
        }

    }
}
