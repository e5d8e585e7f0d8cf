/*
 * Holds one alias string per system field, sft_Mailsort through sft_SmHubBreak, plus the
 * UseDefaults and AliasesLoaded flags. No member reads another. Both flags are only stored for
 * callers, and every alias is null until assigned, with no fallback to a default name. The class
 * is its own ExpandableObjectConverter, so a property grid shows each alias as an editable child
 * row, except AliasesLoaded, which is hidden there.
 */
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.OutputOptions
{
    [System.Serializable]
    [TypeConverter(typeof(SystemFieldAlias))]
    public class SystemFieldAlias : ExpandableObjectConverter
    {
        /// <summary>
        /// Starts true, the only member with a non-default starting value; setting it neither
        /// clears nor fills any alias.
        /// </summary>
        private bool _useDefaults = true;
        public bool UseDefaults { get => _useDefaults; set => _useDefaults = value; }

        /// <summary>
        /// Starts false. Browsable(false) only keeps it out of the property grid; code can still
        /// read and set it.
        /// </summary>
        private bool _aliasesLoaded;
        [System.ComponentModel.Browsable(false)]
        public bool AliasesLoaded
        {
            get => _aliasesLoaded;
            set => _aliasesLoaded = value;
        }

        /// <summary>
        /// Every sft_ property follows this shape: get and set pass straight to the field, with no
        /// trimming, checking or change notice. The property name is also the element name
        /// XmlSerializer uses, so renaming one means values saved under the old name no longer load
        /// into it.
        /// </summary>
        private string _sft_Mailsort;
        public string sft_Mailsort
        {
            get => _sft_Mailsort;
            set => _sft_Mailsort = value;
        }

        private string _sft_DPS;
        public string sft_DPS
        {
            get => _sft_DPS;
            set => _sft_DPS = value;
        }

        /// <summary>
        /// Has its own field; it is not computed from sft_DPS.
        /// </summary>
        private string _sft_DPS_Hash;
        public string sft_DPS_Hash
        {
            get => _sft_DPS_Hash;
            set => _sft_DPS_Hash = value;
        }

        private string _sft_BagNo;
        public string sft_BagNo
        {
            get => _sft_BagNo;
            set => _sft_BagNo = value;
        }

        private string _sft_BagID;
        public string sft_BagID
        {
            get => _sft_BagID;
            set => _sft_BagID = value;
        }

        /// <summary>
        /// sft_BagBreak, sft_MBreak and sft_BagStart are three independent strings; setting one
        /// does not touch the others.
        /// </summary>
        private string _sft_BagBreak;
        public string sft_BagBreak
        {
            get => _sft_BagBreak;
            set => _sft_BagBreak = value;
        }

        private string _sft_MBreak;
        public string sft_MBreak
        {
            get => _sft_MBreak;
            set => _sft_MBreak = value;
        }

        private string _sft_BagStart;
        public string sft_BagStart
        {
            get => _sft_BagStart;
            set => _sft_BagStart = value;
        }

        private string _sft_Sequence;
        public string sft_Sequence
        {
            get => _sft_Sequence;
            set => _sft_Sequence = value;
        }

        private string _sft_InSeq;
        public string sft_InSeq
        {
            get => _sft_InSeq;
            set => _sft_InSeq = value;
        }

        private string _sft_Flags;
        public string sft_Flags
        {
            get => _sft_Flags;
            set => _sft_Flags = value;
        }

        /// <summary>
        /// Kept apart from sft_ZonalCode; each holds its own value.
        /// </summary>
        private string _sft_TNTZonalCode;
        public string sft_TNTZonalCode
        {
            get => _sft_TNTZonalCode;
            set => _sft_TNTZonalCode = value;
        }

        private string _sft_ZonalCode;
        public string sft_ZonalCode
        {
            get => _sft_ZonalCode;
            set => _sft_ZonalCode = value;
        }

        /// <summary>
        /// sft_2D and the eleven numbered properties sft_2Dx1 to sft_2Dx11 are separate strings;
        /// nothing here joins the parts into sft_2D or splits it.
        /// </summary>
        private string _sft_2D;
        public string sft_2D
        {
            get => _sft_2D;
            set => _sft_2D = value;
        }

        private string _sft_2Dx1;
        public string sft_2Dx1
        {
            get => _sft_2Dx1;
            set => _sft_2Dx1 = value;
        }

        private string _sft_2Dx2;
        public string sft_2Dx2
        {
            get => _sft_2Dx2;
            set => _sft_2Dx2 = value;
        }

        private string _sft_2Dx3;
        public string sft_2Dx3
        {
            get => _sft_2Dx3;
            set => _sft_2Dx3 = value;
        }

        private string _sft_2Dx4;
        public string sft_2Dx4
        {
            get => _sft_2Dx4;
            set => _sft_2Dx4 = value;
        }

        private string _sft_2Dx5;
        public string sft_2Dx5
        {
            get => _sft_2Dx5;
            set => _sft_2Dx5 = value;
        }

        private string _sft_2Dx6;
        public string sft_2Dx6
        {
            get => _sft_2Dx6;
            set => _sft_2Dx6 = value;
        }

        private string _sft_2Dx7;
        public string sft_2Dx7
        {
            get => _sft_2Dx7;
            set => _sft_2Dx7 = value;
        }

        private string _sft_2Dx8;
        public string sft_2Dx8
        {
            get => _sft_2Dx8;
            set => _sft_2Dx8 = value;
        }

        private string _sft_2Dx9;
        public string sft_2Dx9
        {
            get => _sft_2Dx9;
            set => _sft_2Dx9 = value;
        }

        private string _sft_2Dx10;
        public string sft_2Dx10
        {
            get => _sft_2Dx10;
            set => _sft_2Dx10 = value;
        }

        private string _sft_2Dx11;
        public string sft_2Dx11
        {
            get => _sft_2Dx11;
            set => _sft_2Dx11 = value;
        }

        /// <summary>
        /// sft_4S and sft_4S_Raw are two independent values; neither is derived from the other.
        /// </summary>
        private string _sft_4S;
        public string sft_4S
        {
            get => _sft_4S;
            set => _sft_4S = value;
        }

        /// <summary>
        /// A single string, stored as given; this class does not split or check its contents.
        /// </summary>
        private string _sft_2D_EncodedFields;
        public string sft_2D_EncodedFields
        {
            get => _sft_2D_EncodedFields;
            set => _sft_2D_EncodedFields = value;
        }

        private string _sft_4S_Raw;
        public string sft_4S_Raw
        {
            get => _sft_4S_Raw;
            set => _sft_4S_Raw = value;
        }

        private string _sft_SmRoute;
        public string sft_SmRoute
        {
            get => _sft_SmRoute;
            set => _sft_SmRoute = value;
        }

        private string _sft_SmHub;
        public string sft_SmHub
        {
            get => _sft_SmHub;
            set => _sft_SmHub = value;
        }

        /// <summary>
        /// The route and hub break aliases are stored separately from sft_SmRoute and sft_SmHub.
        /// </summary>
        private string _sft_SmRouteBreak;
        public string sft_SmRouteBreak
        {
            get => _sft_SmRouteBreak;
            set => _sft_SmRouteBreak = value;
        }

        private string _sft_SmHubBreak;
        public string sft_SmHubBreak
        {
            get => _sft_SmHubBreak;
            set => _sft_SmHubBreak = value;
        }
    }
}
