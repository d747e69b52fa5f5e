/*
 * Stored record of one answered question, tied to player, subtopic and question ids. It holds
 * timing, attempt count, per-subquestion details and a saved flag.
 */
using Syranex.Core.Entities.Enums;

namespace Syranex.Core.Entities.Statistic
{
	public class StatItem : ADbObject
	{
		public string subtopicId;

		public string playerId;

		public string questionId;

		public double date;

		public string mode;

		public int grade;

		public int answer;

		public string subject;

		public string platform;

        public string game;

		public float answertime;

		public int attempts;

		public bool hasBeenSaved; // has this statistic been uploaded or saved?

		public SubquestionStatItem[] subquestions;

		public StatItem ()
		{
		}
	}
}
