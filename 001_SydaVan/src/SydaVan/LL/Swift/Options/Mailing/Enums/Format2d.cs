/*
 * Nests two serializable enums. The first is the 2D format, from Format7 at 0 to Unchanged at 3,
 * each with display text. The second sets how illegal characters are handled, with Space at 0 as
 * the default.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing.Enums
{
    public class Format2d
    {
        [Serializable()]
        public enum Format
        {
            [Description("Format 7")]
            Format7 = 0,
            [Description("Format 9")]
            Format9 = 1,
            [Description("Format 29")]
            Format29 = 2,
            [Description("Unchanged")]
            Unchanged = 3
        }

        [Serializable()]
        public enum IllegalChar
        {
            Space = 0,
            Delete = 1,
            Allow = 2,
            Illegal = 3,
            Hide = 4
        }
    }
}
