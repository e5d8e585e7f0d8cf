/*
 * Two static readonly label strings and a nested OutputRegime enum, in which
 * SeparateRejectsAndInternational is 0 and therefore the default.
 */
namespace SydaVan.Engine.Sort.Api
{
    using System;

    public static class IUSESortExtensionsUnsorted1
    {
        public static readonly string BAG_LABEL_DOCKETHUB;
        public static readonly string BAG_LABEL_OTHER;
        public enum OutputRegime
        {
            SeparateRejectsAndInternational,
            Single
        }
    }
}
