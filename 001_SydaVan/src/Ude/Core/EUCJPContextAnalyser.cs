/*
 * Japanese context analyser for EUC-JP, keyed on a Hiragana first-byte constant.
 */
namespace Ude.Core
{
	public class EUCJPContextAnalyser : JapaneseContextAnalyser
	{
		private const byte HIRAGANA_FIRST_BYTE = 0xa4;
	}
}
