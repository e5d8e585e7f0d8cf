using SydaVan.LL.Swift.Options.Inputs;

namespace SydaVan.Winforms.Designer.SortImportControls
{
    /// <summary>
    /// The parts of a name that can be mapped onto an input field.
    /// </summary>
    public enum Name_Fields
    {
        Title,
        FullName,
        Forename,
        Surname,
        Affix
    }

    /// <summary>
    /// Field names used in the mappings.
    /// </summary>
    public static class Field
    {
        /// <summary>
        /// The mapping token of a name part, e.g. "#TITLE#" for the title.
        /// </summary>
        public static string NameFor(Name_Fields name)
        {
            switch (name)
            {
                case Name_Fields.Title: return MapList.TitleToken;
                case Name_Fields.FullName: return MapList.NameToken;
                case Name_Fields.Forename: return MapList.ForenameToken;
                case Name_Fields.Surname: return MapList.SurnameToken;
                default: return MapList.AffixToken;
            }
        }
    }
}
