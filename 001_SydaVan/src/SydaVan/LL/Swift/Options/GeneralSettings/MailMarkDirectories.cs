/*
 * Holds three folder paths: where an XML output file is written, where lock files are kept, and a
 * home folder. An instance nests inside Directories, and each setter stores its string unchecked.
 */
using System;
using System.ComponentModel;


namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    [Serializable()]
    [TypeConverter(typeof(Directories))]
    [Description("Expand to change the directory settings for Mailmark Sorts.")]
    [Browsable(true)]
    public class MailMarkDirectories : ExpandableObjectConverter
    {
   
        private String _xmlDirectory;

        /// <summary>
        /// Category groups all three paths under one heading when the grid shows this object by
        /// category.
        /// </summary>
        [Category("Mailmark")]
        [Description("Location the Mailmark xml output file")]
        public String XmlDirectory
        {
            get
            {
                return this._xmlDirectory;
            }
            // The value is kept as given, so an empty or null path is stored just like any other.
            set
            {
                this._xmlDirectory = value;
            }
        }

        private String _controlDirectory;

        [Category("Mailmark")]
        [Description("Location of the mailmark the lock file(s)")]
        public String ControlDirectory
        {
            get
            {
                return this._controlDirectory;
            }
            set
            {
                this._controlDirectory = value;
            }
        }

        private String _homeDirectory;

        [Category("Mailmark")]
        [Description("Location of the mailmark home directory")]
        public String HomeDirectory
        {
            get
            {
                return this._homeDirectory;
            }
            set
            {
                this._homeDirectory = value;
            }
        }

    }
}
