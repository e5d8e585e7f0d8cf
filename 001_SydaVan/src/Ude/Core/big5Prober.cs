/*
 * Charset prober for Big5 that combines a coding state machine, a distribution analyser and the
 * last bytes read.
 */
namespace Ude.Core
{
	public class Big5Prober : CharsetProber
	{
		private CodingStateMachine mCodingSM;
		private BIG5DistributionAnalyser mDistributionAnalyser;
		private byte[] mLastChar;
	}
}
