/*
 * Groups integer counters that each start at zero, lists of matched and missed IField values, a
 * FieldCategory and a settable Complete flag; having no methods, it changes only through direct
 * access to its internal fields.
 */
using SydaVan.Core.PAF.Score;
using System.Collections.Generic;

internal class MatchTally
{
    private FieldCategory category;
	private System.Collections.Generic.List<IField> matchedFields = new List<IField>(8);
    private System.Collections.Generic.List<IField> missedFields = new List<IField>(8);
    internal int postcodeCount = 0;
    internal int tfareCount = 0;
    internal int townCount = 0;
    internal int organisationCount = 0;
    internal int phraseCount = 0;
    internal int buildingNumberCount = 0;
    internal int topCount = 0;
    internal int bottomCount = 0;
    internal int fieldCount = 0;
    internal int matchCount = 0;
    internal int missCount = 0;
    internal int aliasCount = 0;
    internal int joinCount = 0;
    internal int linkCount = 0;
    protected internal int rowCount = 0;

    internal bool Complete { get; set; }
}
