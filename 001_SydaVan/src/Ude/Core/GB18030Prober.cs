/*
 * Charset prober for GB18030 that combines a coding state machine, a distribution analyser and the
 * last bytes read.
 */
namespace Ude.Core
{
	public class GB18030Prober : CharsetProber
	{
		private CodingStateMachine mCodingSM;
		private GB18030DistributionAnalyser mDistributionAnalyser;
		private byte[] mLastChar;
	}
}
