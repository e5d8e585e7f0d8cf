/*
 * Distribution analyser for GB18030, with a static typical ratio and a table size.
 */
namespace Ude.Core
{
	public class GB18030DistributionAnalyser : CharDistributionAnalyser
	{
		private static float GB2312_TYPICAL_DISTRIBUTION_RATIO;
		private static int[] GB2312_TABLE_SIZE;
	}
}
