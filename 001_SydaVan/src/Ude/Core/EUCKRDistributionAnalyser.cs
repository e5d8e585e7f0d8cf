/*
 * Distribution analyser for EUC-KR, with a public frequency-order table and a typical ratio
 * constant.
 */
namespace Ude.Core
{
	public class EUCKRDistributionAnalyser : CharDistributionAnalyser
	{
		public static int[] EUCKR_CHAR2FREQ_ORDER;
		public const float EUCKR_TYPICAL_DISTRIBUTION_RATIO = 6.0F;
	}
}
