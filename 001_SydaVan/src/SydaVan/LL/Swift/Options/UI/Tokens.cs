/*
 * Holds one SourceField string. ReadOnly(true) stops edits in a property grid, but code can still
 * set it through the public setter.
 */
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.UI
{
    [System.Serializable]
    [TypeConverter(typeof(Tokens))]
    public class Tokens : ExpandableObjectConverter
    {

        private string _sourceField;
        [ReadOnly(true)]
        public string SourceField
        {
            get => _sourceField;
            set => _sourceField = value;
        }
    }
}
