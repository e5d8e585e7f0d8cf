/*
 * Base for the file writers: it holds the column list, file name, a StreamWriter and flags for
 * open, header, append, trimming and quoting.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using SydaVan.IO.Columns;

namespace SydaVan.IO.Writers
{
    public class FileWriter
    {
        internal List<FileColumn> columnDefinitions;

        private string _filename;
        internal StreamWriter streamWriter;

        internal bool isOpen;
        internal bool writeHeader;
        internal bool append;
        /// <summary>
        /// Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET Core.
        /// </summary>
        internal Encoding textEncoding = Encoding.Default;




        public string FileName { get => this._filename; set => this._filename = value; }
        internal bool TrimValues { get; set; }
        internal bool QuoteAll { get; set; }
        /// <summary>
        /// Gets and sets the same list as columnDefinitions.
        /// </summary>
        public List<FileColumn> Columns { get => this.columnDefinitions; set => this.columnDefinitions = value; }
    }
}
