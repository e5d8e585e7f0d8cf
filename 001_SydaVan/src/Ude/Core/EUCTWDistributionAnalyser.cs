/*
 * Character distribution analyser for EUC-TW, with a static typical ratio and a table size.
 */
namespace Ude.Core
{
	public class EUCTWDistributionAnalyser : CharDistributionAnalyser
	{
		private static float EUCTW_TYPICAL_DISTRIBUTION_RATIO;
		private static int[] EUCTW_TABLE_SIZE;
	}
}
