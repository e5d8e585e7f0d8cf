/*
 * Holds one integer count for each DSA sort service (OCR, CBC, 120, 1400 and Mailmark), each a
 * plain field behind a read/write property; NumberByService pairs it with the Royal Mail counts.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(DSANumberByService))]
    public class DSANumberByService : ExpandableObjectConverter
    {
        #region Member variables
        private Int32 _ocr;
        private Int32 _cbc;
        /// <summary>
        /// The field names start with an underscore because C# identifiers cannot begin with a
        /// digit; the properties spell the numbers out as OneTwoZero and OneFourZeroZero.
        /// </summary>
        private Int32 _120;
        private Int32 _1400;
        private Int32 _70mailmark;
        #endregion

        #region Properties

        public Int32 OCR
        {
            get { return _ocr; }
            set { _ocr = value; }
        }

        public Int32 CBC
        {
            get { return _cbc; }
            set { _cbc = value; }
        }

        public Int32 OneTwoZero
        {
            get { return _120; }
            set { _120 = value; }
        }

        public Int32 OneFourZeroZero
        {
            get { return _1400; }
            set { _1400 = value; }
        }

        public Int32 Mailmark
        {
            get { return _70mailmark; }
            set { _70mailmark = value; }
        }
        #endregion
    }
}
