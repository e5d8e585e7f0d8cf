/*
 * Holds a list of InputFile entries, starting empty, and is its own expandable converter for
 * property grids. When it is the root object given to XmlSerializer, its element is named
 * sortdllparameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [XmlRoot(ElementName = "sortdllparameters")]
    [Serializable]
    [TypeConverter(typeof(InputFileList))]
    [Category("Input")]
    [Description("Expand to change the default input files for the application.")]
    [Browsable(true)]
    public class InputFileList : ExpandableObjectConverter
    {
        private List<InputFile> _files = new List<InputFile>();
        public List<InputFile> Files
        {
            get => _files; 
            set => _files = value;
        }

        /// <summary>
        /// Passes straight to the list, so an index outside 0 to Count minus 1 throws
        /// ArgumentOutOfRangeException. Assigning null to Files makes every use throw
        /// NullReferenceException.
        /// </summary>
        public InputFile this[int index]
        {
            get => _files[index];
            set => _files[index] = value;
        }
    }
}
