/*
 * Pairs a field name with a value and keeps two lists of those pairs, one for the definition and
 * one for live fields, plus two marker strings.
 */
using System.Collections.Generic;

namespace SydaVan.LL.Swift.Options
{
    public class EditableField
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class SeedDefinition
    {
        /// <summary>
        /// These are public static fields, not const or readonly, so any code can reassign the
        /// markers.
        /// </summary>
        public static string EXAMPLEFROMLIVEDATA = "(Example from live data)";
        public static string ENTERFREETEXT = "(Enter free text)";

        public List<EditableField> EditableFieldsDefinition { get; set; }
        public List<EditableField> LiveEditableFields { get; set; }
    }
}
