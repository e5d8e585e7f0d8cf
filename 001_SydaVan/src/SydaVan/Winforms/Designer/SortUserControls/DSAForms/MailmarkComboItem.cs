namespace SydaVan.Winforms.Designer.SortUserControls.DSAForms
{
    /// <summary>
    /// Combo item holding a parameter value and its description
    /// </summary>
    public class MailmarkComboItem
    {
        /// <summary>
        /// Value passed on as the parameter; strDescription is the text shown for it.
        /// </summary>
        private string strParamValue;
        private string strDescription;

        /// <summary>
        /// The parameter value
        /// </summary>
        public string ParamValue => strParamValue;

        /// <summary>
        /// The description shown to the user
        /// </summary>
        public string Description => strDescription;
    }
}
