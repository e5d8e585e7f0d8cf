/*
 * Character distribution analyser for Big5, with a static typical ratio and a table size.
 */
namespace Ude.Core
{
	public class BIG5DistributionAnalyser : CharDistributionAnalyser
	{
		#region "Constants"
		private static float BIG5_TYPICAL_DISTRIBUTION_RATIO;
		private static int[] BIG5_TABLE_SIZE;
		#endregion
	}
}
