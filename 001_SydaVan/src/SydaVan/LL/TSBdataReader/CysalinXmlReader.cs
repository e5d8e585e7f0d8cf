/*
 * XmlDataField is a name/value pair of strings. CysalinXmlReader holds state for reading XML with
 * an XmlTextReader: table, column and target name lists, data fields, a header record and a
 * Current value starting at 0.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SydaVan.LL.FileAnalyserObjects;
using SydaVan.LL.kbCsv;

namespace SydaVan.LL.TSBdataReader
{
    public class XmlDataField
    {
        string _name;
        string _value;

        public string Name { get => _name; set => _name = value; }
        public string Value { get => _value; set => _value = value; }
    }

    public class CysalinXmlReader
    {
        ODBCDefinition _db;
        HeaderRecord _hdrRec;
        long _current = 0;
        XmlTextReader _reader;
        List<string> _tableNames;
        List<string> _colNames;
        List<string> _targets;
        List<XmlDataField> _datafields;
        /// <summary>
        /// Set only through the write-only CheckForUnicode; nothing shown reads it.
        /// </summary>
        Boolean checkForUnicode = false;

        public long Current
        {
            get { return _current; }
            set { _current = value; }
        }

        /// <summary>
        /// Returns the list itself, not a copy, and null until the field is assigned.
        /// </summary>
        public List<string> TableNames
        {
            get { return _tableNames; }
        }

        public bool CheckForUnicode
        {
            set { checkForUnicode = value; }
        }
    }
}
