/*
 * Serializable weight style. Single is an alias of Fixed, so both names mean the value 0.
 */
using System;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable()]
    public enum WeightStyle // previously known as WGTstyle
    {
        Fixed = 0,
        Mixed = 1,
        Single = Fixed,
        None = 2,
    }
}
