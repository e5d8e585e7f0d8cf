/*
 * State machine model for EUC-JP, built from class, state and character length tables.
 */
namespace Ude.Core
{
	public class EUCJPSMModel : SMModel
	{
		private static readonly int[] EUCJP_cls;
		private static readonly int[] EUCJP_st;
		private static readonly int[] EUCJPCharLenTable;
	}
}
