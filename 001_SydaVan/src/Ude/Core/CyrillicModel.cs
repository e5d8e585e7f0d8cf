/*
 * Abstract sequence model base that shares a Russian language model table with its subclasses.
 */
namespace Ude.Core
{
	public abstract class CyrillicModel : SequenceModel
	{
		protected static readonly byte[] RUSSIAN_LANG_MODEL;
	}
}
