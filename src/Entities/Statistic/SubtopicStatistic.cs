/*
 * Stored per-subtopic result for a player, indexed on PlayerId and Grade. It declares its own Id
 * field next to the inherited lowercase id.
 */
using System;
using Syranex.Core.Entities.Questions;
using Syranex.Core.Entities.Enums;
using Sqo;
using Sqo.Attributes;

namespace Syranex.Core.Entities.Statistic
{
	public class SubtopicStatistic : ADbObject
	{		
		[Index]
		public string PlayerId;

		[Index]
		public int Grade;

		public string LocalisedName;

		public string EnglishName;

		public int AnswersCount;

		public double CorrectAnswersPercent;
		
		public string Id;
		
		public SubtopicStatistic ()
		{
		}
	}
}
