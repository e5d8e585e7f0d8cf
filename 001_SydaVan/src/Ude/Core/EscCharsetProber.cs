/*
 * Escape-sequence prober holding coding state machines, a four-prober constant and the detected
 * charset name.
 */
namespace Ude.Core
{
	public class EscCharsetProber : CharsetProber
	{
		private string mDetectedCharset;
		private CodingStateMachine[] mCodingSM;
		private int mActiveSM;
		private const int NUMBER_OF_SEQ_PROBERS = 4;
	}
}
