using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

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

        /// <summary>
        /// Creates a converter writing the given number of additional address line columns
        /// </summary>
        /// <param name="maxAddLines">count of additional address lines written per item</param>
        public USEMailSortItemConverter(int maxAddLines)
        {
            _maxAddLines = maxAddLines;
        }

        /// <inheritdoc />
        public void AttachCSVWriter(StreamWriter cw)
        {
            _csvWriter = cw;
        }

        /// <inheritdoc />
        public void WriteHeader(IUSEable item, string delim)
        {
            _csvWriter.WriteLine(Header(item, delim, _maxAddLines));
        }

        /// <inheritdoc />
        public void WriteFields(IUSEable item, string delim)
        {
            _csvWriter.WriteLine(Fields(item, delim, _maxAddLines));
        }

        /// <summary>
        /// The item's serialised properties in field-number order
        /// </summary>
        private static IEnumerable<PropertyInfo> Columns(IUSEable item)
        {
            return item.GetType().GetProperties()
                .Select(p => new { p, m = p.GetCustomAttribute<ProtoBuf.ProtoMemberAttribute>() })
                .Where(x => x.m != null).OrderBy(x => x.m.Tag).Select(x => x.p);
        }

        /// <summary>
        /// Header record of the item: one column per property, AddLines as AddLine1..n
        /// </summary>
        internal static string Header(IUSEable item, string delim, int maxAddLines)
        {
            var names = new List<string>();
            foreach (var p in Columns(item))
            {
                if (p.Name == nameof(IUSEable.AddLines))
                    names.AddRange(Enumerable.Range(1, maxAddLines).Select(i => "AddLine" + i));
                else
                    names.Add(p.Name);
            }
            return string.Join(delim, names);
        }

        /// <summary>
        /// Field record of the item in the header's column order, quoted where a value needs it
        /// </summary>
        internal static string Fields(IUSEable item, string delim, int maxAddLines)
        {
            var values = new List<string>();
            foreach (var p in Columns(item))
            {
                if (p.Name == nameof(IUSEable.AddLines))
                {
                    var lines = item.AddLines ?? new string[0];
                    values.AddRange(Enumerable.Range(0, maxAddLines).Select(i => i < lines.Length ? lines[i] : ""));
                }
                else
                    values.Add(Convert.ToString(p.GetValue(item), CultureInfo.InvariantCulture) ?? "");
            }
            return string.Join(delim, values.Select(v => v.Contains(delim) || v.Contains("\"") || v.Contains("\n")
                ? "\"" + v.Replace("\"", "\"\"") + "\"" : v));
        }
    }
}
