/*
 * Serializable container kind with values 0 to 6; Trays, at 0, is the default.
 */
using System;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable()]
    public enum Enclosure
    {
        Trays = 0,
        Bags = 1,
        ALPS = 2,
        Bundles=3,
        No = 4,
        Insert = 5,
        Packet = 6

    }
}
