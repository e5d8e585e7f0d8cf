/*
 * Gathers the string constants and format enums used to read and write file definitions, data info
 * settings, ini parameters and system field codes. DataInfoTag holds mixed-case tag names, and
 * FileEnums.DataInfoTags re-exposes six of them by reference, so those copies cannot drift apart.
 * Fixed holds a separate upper-case tag set. Strings compare as written, so a tag from one class
 * does not match a same-named tag of different case from another. The two format enums list
 * overlapping members in different positions, so their integer values do not line up.
 */
namespace SydaVan.LL.Swift.Fixed
{
    /// <summary>
    /// Every field here is static readonly, so its value is fixed once the type is initialised.
    /// These are not compile-time constants, however, so they cannot be used as switch case labels.
    /// </summary>
    public class DataInfoTag
    {
        /// <summary>
        /// defines the type of the data
        /// </summary>
        public static readonly string tag_FILE_TYPE  =  "FILETYPE";
        /// <summary>
        /// used to return the path of a filename used for csv or fixed file types or the filename of the Mailsort config
        /// </summary>
        public static readonly string tag_FILENAME  =  "FILENAME";
        /// <summary>
        /// defines the file definition to use
        /// </summary>
        public static readonly string tag_FILE_FORMAT  =  "FILEFORMAT";


        /// <summary>
        /// "Delimiter" differs in case from Fixed.tag_DELIMITER ("DELIMITER"), so an ordinal
        /// comparison treats them as different tags.
        /// </summary>
        public static readonly string tag_DELIMITER  =  "Delimiter";
        /// <summary>
        /// contains the separator used in looking up values from the database
        /// </summary>
        public static readonly string tag_SEPARATOR  =  "Separator";

        /// <summary>
        /// contains the list of fields extracted from the database
        /// </summary>
        public static readonly string tag_FIELD  =  "Field";


        /// <summary>
        /// Fixed has no Length tag; its nearest field is tag_LEN, whose text is "LEN".
        /// </summary>
        public static readonly string tag_LENGTH  =  "Length";
        /// <summary>
        /// string to look up in the database
        /// </summary>
        public static readonly string tag_SQL_QUERY  =  "Sql_Query";
        /// <summary>
        /// defines the root path as it is intended to the accessed from the base directory
        /// </summary>
        public static readonly string tag_FILEPATH  =  "FilePath";
        /// <summary>
        /// name of the stored procedure to call
        /// </summary>
        public static readonly string tag_STORED_PROCEDURE  =  "StoredProcedure";
        /// <summary>
        /// name of the table to dump SQL results into 
        /// </summary>
        public static readonly string tag_TABLE  =  "Table";
    }

    /// <summary>
    /// Container for the nested tag class and the wider Format enum.
    /// </summary>
    public class FileEnums
    {
        /// <summary>
        /// Each field reads its value from DataInfoTag when this class is initialised, so editing a
        /// tag in DataInfoTag changes it here as well.
        /// </summary>
        public class DataInfoTags
        {
            /// <summary>
            /// defines the type of the data
            /// </summary>
            public static readonly string tag_FILE_TYPE = DataInfoTag.tag_FILE_TYPE;
            /// <summary>
            /// used to return the path of a filename used for csv or fixed file types or the filename of the Mailsort config
            /// </summary>
            public static readonly string tag_FILENAME = DataInfoTag.tag_FILENAME;
            /// <summary>
            /// defines the file definition to use
            /// </summary>
            public static readonly string tag_FILE_FORMAT = DataInfoTag.tag_FILE_FORMAT;
            /// <summary>
            /// Only six tags are mirrored here. Separator, Sql_Query, FilePath, StoredProcedure and
            /// Table must be read from DataInfoTag directly.
            /// </summary>
            public static readonly string tag_DELIMITER = DataInfoTag.tag_DELIMITER;
            public static readonly string tag_FIELD = DataInfoTag.tag_FIELD;
            public static readonly string tag_LENGTH = DataInfoTag.tag_LENGTH;
        }

        /// <summary>
        /// Adds IBM, MySQL, Oracle, Paradox, BespokeDB and SQLite to the FileFormat list. Because
        /// members are numbered by position, the two enums share values only from NotDefined at 0
        /// up to DBF at 8.
        /// </summary>
        public enum Format
        {
            NotDefined,
            TabDelimited,
            CSVDelimited,
            PipeDelimited,
            FlatDelimited,
            Delimited,
            FlatFixed,
            XLS,
            DBF,
            /// <summary>
            /// IBM is 9 here, where FileFormat has ICL, which pushes ICL to 10 in this enum.
            /// Casting a FileFormat to Format by integer therefore turns ICL into IBM, so convert
            /// between the two by member name.
            /// </summary>
            IBM,
            ICL,
            Foxpro,
            MySQL,
            Oracle,
            Paradox,
            SQL,
            CygnusDBF,
            CygnusDataset,
            Access,
            Text,
            Datastream,
            XML,
            BespokeDB,
            SQLite
        }
    }

    /// <summary>
    /// Shorter format list. See Format above for how the numbering diverges after DBF.
    /// </summary>
    public enum FileFormat
    {
        NotDefined,
        TabDelimited,
        CSVDelimited,
        PipeDelimited,
        FlatDelimited,
        Delimited,
        FlatFixed,
        XLS,
        DBF,
        ICL,
        Foxpro,
        SQL,
        CygnusDBF,
        CygnusDataset,
        Access,
        Text,
        Datastream,
        XML
    }

    /// <summary>
    /// Upper-case tag names and tokens for definition files. The extension strings have no leading
    /// dot, so code that joins them to a file name must add one.
    /// </summary>
    public class Fixed
    {
        /// <summary>
        /// Each token is a two-character text starting with a percent sign; they are compared as
        /// written.
        /// </summary>
        public static readonly string clientFieldToken = "%C";
        public static readonly string suppliedFieldToken = "%S";
        public static readonly string paramsToken = "params";
        public static readonly string iniExtension = "ini";
        public static readonly string xmlExtension = "xml";
        public static readonly string xslExtension = "xsl";
        public static readonly string tag_INPUTDEFINITIONSROOT = "INPUTDEFINITIONS";
        public static readonly string tag_OUTPUT = "OUTPUT";
        public static readonly string tag_ID = "ID";
        public static readonly string tag_NAME = "NAME";
        public static readonly string tag_QTY = "QTY";
        public static readonly string tag_ROOT = "Root";
        public static readonly string tag_OUTPUTS = "OUTPUTS";
        public static readonly string tag_MODULE = "Module";
        public static readonly string tag_DBID = "DBID";
        public static readonly string tag_TOKEN = "Token";
        public static readonly string tag_MODULEDATA = "MODULEDATA";
        public static readonly string tag_COMMENTS = "COMMENTS";
        public static readonly string tag_COMMENT = "COMMENT";
        public static readonly string tag_INPUT = "INPUT";
        public static readonly string tag_ORDER = "ORDER";
        public static readonly string tag_TYPE = "TYPE";
        public static readonly string tag_INPUTS = "INPUTS";


        /// <summary>
        /// FILEPATH, DELIMITER, SEPARATOR, FIELD and TABLE repeat DataInfoTag names in upper case,
        /// and the difference in case makes them distinct strings under ordinal comparison.
        /// </summary>
        public static readonly string tag_FILEPATH = "FILEPATH";
        public static readonly string tag_FORMAT = "FORMAT";
        public static readonly string tag_HEADER = "HEADER";
        public static readonly string tag_USER = "USER";
        public static readonly string tag_PWD = "PWD";
        public static readonly string tag_TABLE = "TABLE";
        public static readonly string tag_SEPARATOR = "SEPARATOR";
        public static readonly string tag_DELIMITER = "DELIMITER";
        public static readonly string tag_FIELDS = "FIELDS";
        public static readonly string tag_FIELD = "FIELD";
        public static readonly string tag_LEN = "LEN";

        public static readonly string tag_DESCRIPTION = "DESCRIPTION";
        public static readonly string tag_GROUP = "GROUP";
        public static readonly string tag_Supplied = "Supplied";
        public static readonly string tag_ORIGINAL = "ORIGINAL";

        /// <summary>
        /// Three related tag names for record sizes: the possible sizes, one size, and the selected
        /// size.
        /// </summary>
        public static readonly string tag_POSSRECORDSIZES = "POSSRECORDSIZES";
        public static readonly string tag_RECORDSIZE = "RECORDSIZE";
        public static readonly string tag_SELECTEDRECORDSIZE = "SELECTEDRECORDSIZE";

        public static readonly string tag_OUTCOME = "OUTCOME";
        public static readonly string tag_QUESTION = "QUESTION";
        public static readonly string tag_RESULT = "RESULT";
        public static readonly string tag_OUTCOMES = "OUTCOMES";
    }

        
    /// <summary>
    /// Names used as an ini section, keys and values. The value texts do not always match their
    /// field names; for example, valueOutputRest is "OutputLeftOvers".
    /// </summary>
    public class KeyDupeIniParamText
    {
        public static readonly string sectionGeneral = "General";
        public static readonly string keyClient = "Client";
        public static readonly string keyJobDescription = "JobDescription";
        public static readonly string keyProcessName = "ProcessName";
        public static readonly string keyIniFilename = "IniFilename";

        public static readonly string valueInputFilenameAndGuid = "InputFileNameAndGuid";
        public static readonly string valueOutputFilenameAndGuid = "OutputFileNameAndGuid";
        public static readonly string valueOutputMain = "OutputMain";
        public static readonly string valueOutputRest = "OutputLeftOvers";
    }

    /// <summary>
    /// Every code here is exactly three characters long and no two are the same, so a code can key
    /// a lookup without collisions.
    /// </summary>
    public class SystemField  
    {
        /// <summary>
        /// The trailing numbers run from 1 to 31 and leave out RTN, INI, QHS, QTF, CRY and AA0.
        /// </summary>
        public static readonly string sys_AFFIX = "AFX"; //1
        public static readonly string sys_RECORDID = "REC"; //2
        public static readonly string sys_TITLE = "TTL"; //3
        public static readonly string sys_FORENAME = "FNM"; //4
        public static readonly string sys_SURNAME = "SNM"; //5
        public static readonly string sys_GENDER = "GDR"; //6
        public static readonly string sys_GENERATION = "GEN"; //7
        public static readonly string sys_MARITALSTATUS = "MST"; //8
        public static readonly string sys_JOBTITLE = "JBT"; //9
        public static readonly string sys_DEPT = "DPT"; //10
        public static readonly string sys_CO = "CON"; //11
        public static readonly string sys_POBOX = "POX"; //12
        public static readonly string sys_BLOCK = "BLK"; //13
        public static readonly string sys_FLAT = "FLT"; //14
        public static readonly string sys_BUILDING = "BLD"; //15
        public static readonly string sys_FLOOR = "FLR"; //16
        public static readonly string sys_HOUSE = "HSE"; //17
        public static readonly string sys_HOUSERANGE = "HRS"; //18
        public static readonly string sys_THOROUGHFARE = "STR"; //19
        public static readonly string sys_TFARETOKEN = "RTN"; // used to simulate TFAREs
        public static readonly string sys_ESTATE = "ESE"; //20
        public static readonly string sys_INDUSTRIALESTATE = "EST"; //21
        public static readonly string sys_INITIALS = "INI";
        public static readonly string sys_QUALIFYINGHOUSE = "QHS";
        public static readonly string sys_QUALIFYINGTHOROUGHFARE = "QTF";
        public static readonly string sys_DOUBLEDEPLOCALITY = "DDL"; //22
        public static readonly string sys_DEPENDANTLOCALITY = "DLC"; //23
        public static readonly string sys_TOWN = "TCT"; //24
        public static readonly string sys_AREA = "AEA"; //25
        public static readonly string sys_COUNTY = "CNF"; //26
        /// <summary>
        /// Go by the code text rather than the field name: sys_ZIP is "CDE", while the text "ZIP"
        /// belongs to sys_ZIPIN.
        /// </summary>
        public static readonly string sys_ZIP = "CDE"; //27
        public static readonly string sys_ZIPIN = "ZIP"; //28
        public static readonly string sys_ZIPOUT = "ZOP"; //29
        public static readonly string sys_PROVINCE = "PRE"; //30
        public static readonly string sys_COUNTRY = "CRY"; // was SPR
        public static readonly string sys_DPS = "DPS"; //31
        /// <summary>
        /// AlphaNumAddress does not follow the sys_ prefix pattern, and its code contains a digit.
        /// </summary>
        public static readonly string AlphaNumAddress = "AA0";
    }
}
