/*
 * Order of directs and residues in output: either as separate runs or alternating, each in both
 * orders. NotPresent is 0, and every other member carries its display text in a Description
 * attribute.
 */
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    public enum DirectResidueOrder
    {
        NotPresent= 0,
        [Description("Separate Directs-Residues")]
        SeperateDirectsResidues = 1,
        [Description("Separate Residues-Directs")]
        SeperateResiduesDirects = 2,
        [Description("Alternate Directs-Residue")]
        AlternateDirectsResidue = 3,
        [Description("Alternate Residue-Directs")]
        AlternateResidueDirects = 4
    }
}
