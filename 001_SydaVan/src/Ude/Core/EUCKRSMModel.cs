/*
 * State machine model for EUC-KR, built from class, state and character length tables.
 */
namespace Ude.Core
{
	public class EUCKRSMModel : SMModel
	{
		private static readonly int[] EUCKR_cls;
		private static readonly int[] EUCKR_st;
		private static readonly int[] EUCKRCharLenTable;
	}
}
