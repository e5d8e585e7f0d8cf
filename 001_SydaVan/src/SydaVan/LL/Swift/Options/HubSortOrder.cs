/*
 * Hub sort order: Default_QSX is 0 and Alternate_XSQ is 1, each with an Abbreviation label.
 */
using System;
using SydaVan.LL.Helpers;
namespace SydaVan.LL.Swift.Options
{
    [Serializable()]
    public enum HubSortOrder
    {
        [Abbreviation("Default (Q, S, X )")]
        Default_QSX =0,
        [Abbreviation("Alternate ( X, S, Q)")]
        Alternate_XSQ = 1
    }
}
