/*
 * Serializable types describing how fields move from a source record to a destination. A Source
 * gives a field name and offset; SourceWithLen adds a length and SourceWithToken a character
 * token. Dest names the target field with a description and length, Transfer pairs one source with
 * one destination, and TransferList holds the ordered transfers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace SydaVan.IO.Columns.LegacyFields
{
    [Serializable()]
    public class Dest
    {

        private string _field;
        private string _description;
        private int _len;

        public string Field { get => this._field; set => this._field = value; }
        public string Description { get => this._description; set => this._description = value; }
        public int Len { get => this._len; set => this._len = value; }
    }


    [Serializable()]
    public class Source
    {
        /// <summary>
        /// Internal, so code in the same assembly can set these directly without the properties.
        /// </summary>
        internal string _field;
        internal int _offset;

        public string Field { get => this._field; set => this._field = value; }
        public int Offset { get => this._offset; set => this._offset = value; }

    }

    [Serializable()]
    public class SourceWithLen : Source
    {
        private int _len;

        public int Len { get => this._len; set => this._len = value; }
    }

    [Serializable()]
    public class SourceWithToken : Source
    {

        /// <summary>
        /// A single character, so a token of more than one character cannot be held.
        /// </summary>
        private char _token;

        public char Token { get => this._token; set => this._token = value; }
    }





    [Serializable()]
    public class Transfer
    {

        private Source _source;

        private Dest _dest;

        public Source Source { get => this._source; set => this._source = value; }

        public Dest Dest { get => this._dest; set => this._dest = value; }



    }


    /// <summary>
    /// Listing the subclasses here lets XmlSerializer write and read a Transfer's Source property
    /// when it holds a SourceWithLen or SourceWithToken.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(SourceWithToken))]
    [XmlInclude(typeof(SourceWithLen))]
    public class TransferList
    {
        private List<Transfer> _items;

        /// <summary>
        /// Null until set; the list's order is the order of the transfers.
        /// </summary>
        public List<Transfer> Items { get => this._items; set => this._items = value; }

       
    }
}
