/*
 * Names the source a name is parsed from; NullField is the default value, 0.
 */
namespace SydaVan.LL.Swift.Options.Inputs
{
    public enum ParseNameFrom
    {
        NullField,
        NameField,
        TFSXFields,
        MostComplete
    }
}
