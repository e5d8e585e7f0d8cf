/*
 * Holds two lists of EditableField name/value pairs, one for the definition and one for the live
 * values, both null until assigned, plus two fixed message texts.
 */
using System.Collections.Generic;

namespace SydaVan.LL.Swift.Options
{
    public class SeedDefinition
    {

        /// <summary>
        /// Static, so all instances share these two texts rather than each definition holding its
        /// own.
        /// </summary>
        public static string EXAMPLEFROMLIVEDATA = "This value needs to be accesssed from live data. Process first 10 records in your list, then reconfigure the seeding definition field.";
        public static string ENTERFREETEXT = "This value can be edited by the user as required. Try not to remove the preceeding underscore";

        private List<EditableField> mEditableFieldsDefinition;
        private List<EditableField> mLiveEditableFields;

        public List<EditableField> EditableFieldsDefinition { get => mEditableFieldsDefinition; set => mEditableFieldsDefinition = value; }
        public List<EditableField> LiveEditableFields { get => mLiveEditableFields; set => mLiveEditableFields = value; }
    }
}
