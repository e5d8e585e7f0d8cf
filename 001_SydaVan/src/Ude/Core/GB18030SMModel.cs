/*
 * State machine model for GB18030, built from class, state and character length tables.
 */
namespace Ude.Core
{
	public class GB18030SMModel : SMModel
	{
		private static readonly int[] GB18030_cls;
		private static readonly int[] GB18030_st;
		private static readonly int[] GB18030CharLenTable;
	}
}
