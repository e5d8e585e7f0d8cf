/*
 * Base for input file entries, holding the file's details, its definition and its field mapping.
 * The fields are protected, so InputDataFile and InputDataFileParse can work on them directly.
 */
using SydaVan.LL.FileAnalyserObjects;
using System;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [Serializable]
    public class InputDataFileCommon
    {
        protected InputFile _fileDetails;
        public InputFile FileDetails
        {
            get => _fileDetails;
            set => _fileDetails = value;
        }

        /// <summary>
        /// NonSerialized only affects runtime formatter serialization of this field; XmlSerializer
        /// works from the public Definition property, which this attribute does not touch.
        /// </summary>
        [NonSerialized]
        protected FileDefinitionInput _definition;
        public FileDefinitionInput Definition
        {
            get => _definition;
            set => _definition = value;
        }

        protected MapList _mapping;
        public MapList Mapping
        {
            get => _mapping;
            set => _mapping = value;
        }
    }
}
