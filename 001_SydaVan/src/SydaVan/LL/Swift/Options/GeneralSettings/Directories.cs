/*
 * Holds the folder paths the application works with, one string property each, with a Description
 * that a property grid shows as help text. A nested MailMarkDirectories object carries a further
 * group of paths, and a bag start control path sits at the end. Setters keep whatever string they
 * get: no existence check, no trimming and no trailing separator. Nothing here creates a folder.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    /// <summary>
    /// The class derives from ExpandableObjectConverter and names itself as its own converter, so
    /// when it is nested in SystemSettings the grid instantiates it as the converter and shows it
    /// as an expandable node.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(Directories))]
    [Description("Expand to change the directory settings for the application.")]
    [Browsable(true)]
    public class Directories : ExpandableObjectConverter
    {
        private String _comparisonIniFiles;
        [Description("Location of ini files to use in comparision of current Cygnus ini file")]
        public String ComparisonIniFiles
        {
            get
            {
                return this._comparisonIniFiles;
            }
            set
            {
                this._comparisonIniFiles = value;
            }
        }

        private String _dataInput;
        [Description("Location of input data")]
        public String DataInput
        {
            get
            {
                return this._dataInput;
            }
            set
            {
                // Null or empty strings are stored as they are, so any code that builds file paths
                // from these values has to handle missing or unterminated folders itself, for
                // example by using Path.Combine.
                this._dataInput=value;
            }
        }

        private String _dataOutput;
        [Description("Location of output data/reports etc")]
        public String DataOutput
        {
            get
            {
                return this._dataOutput;
            }
            set
            {
                this._dataOutput=value;
            }
        }

        private String _fileDefinitions;
        [Description("Location of archive of previously defined input file definitions")]
        public String FileDefinitions
        {
            get
            {
                return this._fileDefinitions;
            }
            set
            {
                this._fileDefinitions=value;
            }
        }

        private String _projectDefinitions;
        [Description("Location of archive of previously defined projects")]
        public String ProjectDefinitions
        {
            get
            {
                return this._projectDefinitions;
            }
            set
            {
                this._projectDefinitions=value;
            }
        }

        private String _xsltDirectory;
        [Description("Location of EXtensible Stylesheet Language Transformations used for genereating the report")]
        public String XsltDirectory
        {
            get
            {
                return this._xsltDirectory;
            }
            set
            {
                this._xsltDirectory=value;
            }
        }

        private String _workingDirectory;
        [Description("Location of temporary files")]
        public String WorkingDirectory
        {
            get
            {
                return this._workingDirectory;
            }
            set
            {
                this._workingDirectory=value;
            }
        }

        private String _downloadTempDirectory;
        [Description("Resources are temporarily downloaded here until the download has completed and they are moved to their required location")]
        public String DownloadTempDirectory
        {
            get
            {
                return this._downloadTempDirectory;
            }
            set
            {
                this._downloadTempDirectory=value;
            }
        }

        private String _localUpdateDirectory;
        [Description("Location of local update files")]
        public String LocalUpdateDirectory
        {
            get
            {
                return this._localUpdateDirectory;
            }
            set
            {
                this._localUpdateDirectory=value;
            }
        }

        /// <summary>
        /// Stores where Ad-Mail seed databases are stored.
        /// </summary>
        [Description("Location of AdMail Seeds")]
        public String AdMailSeedsDirectory { get; set; }

        
        /// <summary>
        /// Backs SOCCratesDirectory even though the field and property names differ; reading the
        /// field directly gives the same value.
        /// </summary>
        private String _MlDataPrepDirectory;

        /// <summary>
        /// Browsable(false) keeps this path out of the grid, so it can be set only from code.
        /// </summary>
        [Browsable(false)]
        public String SOCCratesDirectory
        {
            get
            {
                return this._MlDataPrepDirectory;
            }
            set
            {
                this._MlDataPrepDirectory = value;
            }
        }

        /// <summary>
        /// Null until assigned, so code reading a Mailmark path must check this object first. The
        /// getter returns the stored instance, so edits made through it change the object held
        /// here.
        /// </summary>
        private MailMarkDirectories _mailmark;
        public MailMarkDirectories Mailmark
        {
            get
            {
                return this._mailmark;
            }
            set
            {
                this._mailmark = value;
            }
        }

        /// <summary>
        /// An auto-property with no named backing field, unlike the properties above.
        /// </summary>
        [Description("Location of Bag Start control file")]
        public string BagStartControlDirectory
        {
            get;
            set;
        }
    }
}
