/*
 * Describes input data files for serialization. InputFile holds a name, a size and a path.
 * InputDataFileCommon pairs those details with a file definition and a field mapping, and
 * InputDataFileParse adds parser name options. When an InputFile is serialized as a document root,
 * XmlRoot gives the root element the name dllfilesroot.
 */
using SydaVan.LL.FileAnalyserObjects;
using System;
using SydaVan.IO.Files;
using System.Xml.Serialization;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [Serializable]
    [XmlRoot(ElementName = "dllfilesroot")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class InputFile
    {
        public string FileName { get; set; }
        public long Size { get; set; }
        public string Path { get; set; }
    }

    /// <summary>
    /// This is the base for input file kinds: subclasses inherit FileDetails, Definition and
    /// Mapping, each null until assigned.
    /// </summary>
    [Serializable]
    public class InputDataFileCommon
    {
        protected InputFile _fileDetails;
        public InputFile FileDetails { get; set; }

        protected FileDefinitionInput _definition;
        public FileDefinitionInput Definition { get; set; }

        protected MapList _mapping;
        public MapList Mapping { get; set; }

    }




    [Serializable]
    public class InputDataFileParse:InputDataFileCommon
    {
        ParserNameOptions _parserNameFieldOptions;
        public ParserNameOptions ParserNameFieldOptions { get; set; }
    }
}
