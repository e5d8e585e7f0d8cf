/*
 * Charset prober for EUC-JP that combines a coding state machine, context and distribution
 * analysers, and the last bytes read.
 */
namespace Ude.Core
{
	public class EUCJPProber : CharsetProber
	{
		private CodingStateMachine mCodingSM;
		private EUCJPContextAnalyser mContextAnalyser;
		private EUCJPDistributionAnalyser mDistributionAnalyser;
		private byte[] mLastChar;
	}
}
