/*
 * Confidence levels a detection reports, from no answer yet through a sure answer to no match.
 */
namespace Ude
{
	public enum DetectionConfidence
	{
		NoAnswerYet,
		BestAnswer,
		SureAnswer,
		NoAnswerMatch
	}
}
