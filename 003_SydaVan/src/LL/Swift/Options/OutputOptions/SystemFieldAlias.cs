/*
 * Holds one alias string per system output field, each property prefixed with sft_, plus a
 * UseDefaults switch and an AliasesLoaded flag. Each alias is null until set or loaded. The class
 * is its own ExpandableObjectConverter, so the grid lists the aliases as child rows.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.OutputOptions
{
    [Serializable]
    [TypeConverter(typeof(SystemFieldAlias))]
    public class SystemFieldAlias : ExpandableObjectConverter
    {
        public bool UseDefaults { get; set; }

        /// <summary>
        /// Browsable(false) hides this from the grid only, so code can still read and set it like
        /// the other public properties.
        /// </summary>
        [Browsable(false)]
        public bool AliasesLoaded { get; set; }
        /// <summary>
        /// The aliases below are plain auto-properties with no defaults or checks, so any string,
        /// including null, is accepted.
        /// </summary>
        public string sft_Mailsort { get; set; }
        public string sft_DPS { get; set; }
        public string sft_DPS_Hash { get; set; }
        public string sft_BagNo { get; set; }
        public string sft_BagID { get; set; }
        public string sft_BagBreak { get; set; }
        public string sft_MBreak { get; set; }
        public string sft_BagStart { get; set; }
        public string sft_Sequence { get; set; }
        public string sft_InSeq { get; set; }
        public string sft_Flags { get; set; }
        public string sft_TNTZonalCode { get; set; }
        public string sft_ZonalCode { get; set; }
        public string sft_2D { get; set; }
        /// <summary>
        /// There are eleven numbered aliases, sft_2Dx1 to sft_2Dx11, each kept as its own property,
        /// so adding another one means declaring a new property.
        /// </summary>
        public string sft_2Dx1 { get; set; }
        public string sft_2Dx2 { get; set; }
        public string sft_2Dx3 { get; set; }
        public string sft_2Dx4 { get; set; }
        public string sft_2Dx5 { get; set; }
        public string sft_2Dx6 { get; set; }
        public string sft_2Dx7 { get; set; }
        public string sft_2Dx8 { get; set; }
        public string sft_2Dx9 { get; set; }
        public string sft_2Dx10 { get; set; }
        public string sft_2Dx11 { get; set; }
        public string sft_4S { get; set; }
        public string sft_2D_EncodedFields { get; set; }
        public string sft_4S_Raw { get; set; }

        /// <summary>
        /// These four sft_Sm aliases cover a route, a hub and a break for each.
        /// </summary>
        public string sft_SmRoute { get; set; }
        public string sft_SmHub { get; set; }
        public string sft_SmRouteBreak { get; set; }
        public string sft_SmHubBreak { get; set; }

    }
}
