/*
 * Holds integer weights for letter, large letter and catalogue letter. Rules uses this type for
 * both MaximumItemWeight and DefaultItemWeight, so the same shape carries two meanings depending
 * on which Rules property holds it.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(PieceWeight))]
    public class PieceWeight : ExpandableObjectConverter
    {
        #region Member variables

        private Int32 _letter;
        private Int32 _largeLetter;
        private readonly Int32 _a3Packet;
        private readonly Int32 _packet;
        /// <summary>
        /// Exposed as Letter_Catalogue; like the others, it starts at zero and is stored without
        /// checks.
        /// </summary>
        private Int32 _catalogueLetter;
        #endregion

        #region Properties

        public Int32 Letter
        {
            get { return _letter; }
            set { _letter = value; }
        }

        public Int32 LargeLetter
        {
            get { return _largeLetter; }
            set { _largeLetter = value; }
        }

        // Catalogues surcharges, allowed but not required

        public int Letter_Catalogue
        {
            get
            {
                return _catalogueLetter;
            }
            set
            {
                _catalogueLetter = value;
            }
        }
        #endregion
    }
}
