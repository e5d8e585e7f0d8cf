/*
 * Holds two matchable addresses, their Match, two boolean flags and an array of fuzzy match types.
 */
using SydaVan.Core.Matching;

internal class PairedAddressMatch
{
	private MatchableAddress firstAddress;

	private MatchableAddress secondAddress;

	private Match match;

	private bool firstFlag;

	private bool secondFlag;

	private SydaVan.Core.Matching.Fuzzy.MatchType[] matchTypes;
}
