/*
 * COM-visible enum whose members carry explicit values, so reordering keeps their numbers.
 */
using System.Runtime.InteropServices;

namespace SydaVan.Core.PAF.Batch
{
    [ComVisible(true)]
    public enum BurstMethod
    {
        Label = 76,
        Parts = 80,
        FullBurst = 70,
        All = 65,
    }
}
