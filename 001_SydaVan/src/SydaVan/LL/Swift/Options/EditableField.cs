/*
 * A name and value pair; SeedDefinition keeps lists of these, and both strings are null until set.
 */
namespace SydaVan.LL.Swift.Options
{
    public class EditableField 
    {
        private string mFieldName;
        private string mValue;

        public string FieldName { get => mFieldName; set => mFieldName = value; }
        public string Value { get => mValue; set => mValue = value; }
    }
}
