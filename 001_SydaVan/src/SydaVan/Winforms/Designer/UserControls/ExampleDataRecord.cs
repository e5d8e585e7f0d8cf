namespace SydaVan.Winforms.Designer.UserControls
{
    /// <summary>
    /// A field name with its example data
    /// </summary>
    public class ExampleDataRecord
    {
        /// <summary>
        /// Holds one field name with a sample value, for showing example data.
        /// </summary>
        private string strFieldName;
        private string strData;

        /// <summary>
        /// The field name
        /// </summary>
        public string FieldName
        {
            get => strFieldName;
            set => strFieldName = value;
        }

        /// <summary>
        /// The example data
        /// </summary>
        public string Data
        {
            get => strData;
            set => strData = value;
        }
    }
}
