/*
 * State machine model for HZ, built from class, state and character length tables.
 */
namespace Ude.Core
{
	public class HZSMModel : SMModel
	{
		private static readonly int[] HZ_cls;
		private static readonly int[] HZ_st;
		private static readonly int[] HZCharLenTable;
	}
}
