/*
 * State machine model for Big5, built from class, state and character length tables.
 */
namespace Ude.Core
{
	public class BIG5SMModel : SMModel
	{
		private static readonly int[] BIG5_cls;
		private static readonly int[] BIG5_st;
		private static readonly int[] BIG5CharLenTable;
	}
}
