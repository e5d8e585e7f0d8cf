using SydaVan.Engine.Sort.Api.Soccrates;
using SydaVan.IO.Columns;
using SydaVan.LL.Logger;
using SydaVan.LL.Utils;
using SydaVan.LL.Swift.Options;

namespace SydaVan.Engine.Sort.Api
{
    /// <summary>
    /// Class holding a list of <see cref="FieldDefItem"/>s to show fieldnames and their respective length.
    /// </summary>
    public class FieldDefItem
    {
        #region Private members

        /// <summary>
        /// Readonly, so the name and length are fixed once the object is built; only InputFieldname
        /// can change later.
        /// </summary>
        private readonly int fieldLength;
        private readonly string fieldname;

        #endregion

        #region Properties

        /// <summary>
        /// Property to return the corresponding field length of the field.
        /// </summary>
        public int FieldLength => fieldLength;

        /// <summary>
        /// Property to return the name of the field.
        /// </summary>
        public string Fieldname => fieldname;

        /// <summary>
        /// Property to set or return the input field name 
        /// </summary>
        public string InputFieldname { get; set; } = "";

        #endregion
    }
}
