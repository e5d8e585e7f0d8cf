/*
 * Charset prober for EUC-KR that combines a coding state machine, a distribution analyser and the
 * last bytes read.
 */
namespace Ude.Core
{
	public class EUCKRProber : CharsetProber
	{
		private CodingStateMachine mCodingSM;
		private EUCKRDistributionAnalyser mDistributionAnalyser;
		private byte[] mLastChar;
	}
}
