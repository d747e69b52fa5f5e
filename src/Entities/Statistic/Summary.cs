/*
 * Stored summary for one player: totals, percentages, weekly entries, per-subject values and
 * operation summaries, in the same shapes StatisticSummaryDTO parses.
 */
using Syranex.Core.Entities.Questions;
using Syranex.Core.Entities.Enums;
using System.Collections.Generic;

namespace Syranex.Core.Entities.Statistic
{
	public class Summary : ADbObject
	{
        public string PlayerId;

		public int Grade;

		public int QuestionsAnswered;

		public double FirstAttemptPercent;

		public double CorrectPercent;

        public ASummary[] Weekly;

		public Dictionary<string,float> Subjects;

		public OperationSummary[] Operations;

		public Summary ()
		{

		}
	}
}
