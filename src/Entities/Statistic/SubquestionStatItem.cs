/*
 * Per-subquestion answer record, nested in StatItem.subquestions.
 */
namespace Syranex.Core.Entities.Statistic
{
	public class SubquestionStatItem
	{
		public int qnum;

		public int answer;

		public int useranswer;

		public float answertime;

		public SubquestionStatItem ()
		{
		}
	}
}
