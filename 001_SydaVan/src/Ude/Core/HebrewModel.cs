/*
 * Abstract sequence model base that keeps a Windows-1255 character-to-order map for Hebrew.
 */
namespace Ude.Core
{
	public abstract class HebrewModel : SequenceModel
	{
		private static readonly byte[] WIN1255_CharToOrderMap;
	}
}
