/*
 * Describes one input file by name, size in a long and path, with no check that these agree or
 * that the file exists. When it is the root object given to XmlSerializer, the element is named
 * dllfilesroot.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [XmlRoot(ElementName = "dllfilesroot")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class InputFile
    {
        private string _fileName;
        public string FileName
        {
            get => _fileName;
            set => _fileName = value;
        }

        private long _size;
        public long Size
        {
            get => _size;
            set => _size = value;
        }

        private string _path;
        public string Path
        {
            get => _path;
            set => _path = value;
        }
    }
}
