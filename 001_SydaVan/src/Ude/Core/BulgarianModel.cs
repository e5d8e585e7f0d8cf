/*
 * Abstract sequence model base that keeps a Latin5 character-to-order map for Bulgarian.
 */
namespace Ude.Core
{
	public abstract class BulgarianModel : SequenceModel
	{
		private static byte[] Latin5_BulgarianCharToOrderMap;
	}
}
