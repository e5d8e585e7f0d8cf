using System;
using System.IO;

namespace SydaVan.UniversalSortEngine.Streams
{
    /// <summary>
    /// Defition of the UniversalSortEngine item converter methods
    /// </summary>
    public interface IUSEItemConverter
    {
        /// <summary>
        /// Attach the Streamwriter to the object - to enable direct writes to the filestream
        /// </summary>
        /// <param name="cw">Streamwriter in use</param>
        void AttachCSVWriter(StreamWriter cw);
        /// <summary>
        /// Write the language defined headers from the item definition to the streamwriter
        /// </summary>
        /// <param name="item">language item to use</param>
        /// <param name="delim">Deligniter to use</param>
        void WriteHeader(IUSEable item, string delim);
        /// <summary>
        /// Write the language fields from the item defintion to the streamwriters
        /// </summary>
        /// <param name="item">language item to use</param>
        /// <param name="delim">Deligniter to use</param>
        void WriteFields(IUSEable item, string delim);
    }

    /// <summary>
    /// UniversalSortEngine (Legacy) MailSort Item Converter Class
    /// </summary>
    public class USEMailSortItemConverter : IUSEItemConverter
    {
        /// <summary>
        /// count of additional address lines used uin report
        /// </summary>
        private readonly int _maxAddLines;

        /// <summary>
        /// The streamwriter stream used for direct stream writes to a csv file
        /// </summary>
        private StreamWriter _csvWriter;
    }
}
