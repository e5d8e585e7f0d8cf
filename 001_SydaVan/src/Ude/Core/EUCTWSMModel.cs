/*
 * State machine model for EUC-TW, built from class, state and character length tables.
 */
namespace Ude.Core
{
	public class EUCTWSMModel : SMModel
	{
		private static readonly int[] EUCTW_cls;
		private static readonly int[] EUCTW_st;
		private static readonly int[] EUCTWCharLenTable;
	}
}
