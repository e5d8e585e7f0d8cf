/*
 * Charset prober for EUC-TW that combines a coding state machine, a distribution analyser and the
 * last bytes read.
 */
namespace Ude.Core
{
	public class EUCTWProber : CharsetProber
	{
		private CodingStateMachine mCodingSM;
		private EUCTWDistributionAnalyser mDistributionAnalyser;
		private byte[] mLastChar;
	}
}
