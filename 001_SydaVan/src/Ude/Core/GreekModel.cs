/*
 * Abstract sequence model base that keeps a Latin7 character-to-order map for Greek.
 */
namespace Ude.Core
{
	public abstract class GreekModel : SequenceModel
	{
		private static readonly byte[] Latin7_CharToOrderMap;
	}
}
