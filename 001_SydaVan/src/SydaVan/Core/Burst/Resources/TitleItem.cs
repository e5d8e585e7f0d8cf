using System;
using SydaVan.Core.Common.String;

namespace SydaVan.Core.Burst.Resources
{
    public class TitleItem : DictionaryDBItem
    {
        string baseNaturalCased = "-1";
        string baseUpperCased = "-1";
        public TitleInformationItem Information = null;

        /// <summary>Like Types but used for display</summary>
        public override string Tidied
        {
            get
            {
                string pt = this.ValueUpperCased;
                return (pt[1].ToString() + pt.Substring(2).ToLower());
            }
        }

        /// <summary>Normal 'Lite' TItle records stored on the Title table - used to
        /// process the complete Title record from string fields read out of the title table.</summary>
        public string Base
        {
            get { return (Fields[0]); }
        }

        public char Echo
        {
            // '0' when the value equals the upper-cased base; otherwise the value's last
            // character, e.g. "MRS2" against base "Mrs" gives '2'.
            get { return (this.ValueUpperCased == this.Base.ToUpper() ? '0' : this.ValueUpperCased[this.ValueUpperCased.Length - 1]); }
        }

        public string BaseNaturalCased
        {
            // "-1" is the not-yet-computed sentinel. The first call caches the stripped base.
            get { if (baseNaturalCased != "-1") return (baseNaturalCased); baseNaturalCased = this.Base.StripDirtyWhitespace(); return (baseNaturalCased); }
        }

        public string BaseUpperCased
        {
            // Built from BaseNaturalCased, so both caches fill on first use.
            get { if (baseUpperCased != "-1") return (this.baseUpperCased); baseUpperCased = this.BaseNaturalCased.ToUpper(); return (this.baseUpperCased); }
        }
    }
}
