/*
 * Two static readonly label strings, which can be assigned only in a static initialiser or
 * constructor.
 */
namespace SydaVan.Engine.Sort.Api
{
    public static class USEParamsToIniConverter
    {
        public static readonly string BAG_LABEL_DOCKETHUB;
        public static readonly string BAG_LABEL_OTHER;
    }
}
