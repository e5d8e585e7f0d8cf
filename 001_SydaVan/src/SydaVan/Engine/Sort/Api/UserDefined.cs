
namespace SydaVan.Engine.Sort.Api 
{
    /// <summary>
    /// Class to store the input name fields for the user defined field namess  
    /// </summary>
    public class UserDefined
    {
        /// <summary>
        /// These backing fields are separate from the auto-properties below, which are private.
        /// </summary>
        private string fieldname1;
        private string fieldname2;

        /// <summary>
        /// The input-data name of field designated in the Whistl-defined file as <see cref="PostalSort">Mailsort fieldname USRDEF1</see>.
        /// </summary>
        private string Fieldname1 { get; set; }

        /// <summary>
        /// The input-data name of field designated in the Whistl-defined file as <see cref="PostalSort"/> Mailsort fieldname USRDEF2.
        /// </summary>
        private string Fieldname2 { get; set; }
    }
}
