/*
 * Shared summary figures parsed from a backend table: grade, answer count, first-attempt and
 * correct percentages, and player id. Every key is optional. A present key that fails to parse is
 * reported and leaves its field at 0. Init is virtual so SubtopicSummary can add its own keys
 * after this one runs.
 */
using System;
using System.Collections;
using Syranex.Core.Entities.Questions;
using Syranex.Core.Entities.Enums;

namespace Syranex.Core.Entities.Statistic
{
	public class ASummary
	{
		public int Grade;
		public int AnswersCount;
		public double FirstAttemptPercent;
		public double CorrectAnswersPercent;
        public string PlayerId;

        public ASummary ()
		{
		}

		public virtual void Init (Hashtable hashtable)
		{
			if (hashtable == null)
			{
				SyranexError.ThrowSyranexError("ASummary Error, Hashtable is null.",hashtable,new System.Diagnostics.StackTrace(),true);
			}
			else
			{
				// Handle the two possible keys name
				if (hashtable ["correctAnswersPercent"] != null)
				{
					if (!double.TryParse (hashtable ["correctAnswersPercent"].ToString (), out this.CorrectAnswersPercent))
					{
						SyranexError.ThrowSyranexError("ASummary Error, Cannot parse 'CorrectAnswersPercent' element as Double.",hashtable,new System.Diagnostics.StackTrace(),true);
					}
				}
				// Read after "correctAnswersPercent", so when both keys exist this one wins. For
				// example, 80 then 75 leaves 75. If this parse fails, the field drops to 0 even
				// when the first key parsed.
				if (hashtable ["correct"] != null)
				{
					if (!double.TryParse (hashtable ["correct"].ToString (), out this.CorrectAnswersPercent))
					{
						SyranexError.ThrowSyranexError("ASummary Error, Cannot parse 'CorrectAnswersPercent' element as Double.",hashtable,new System.Diagnostics.StackTrace(),true);
					}
				}

				// Keys in the table are lowercase, while the error texts use the field names.
				if (hashtable ["grade"] != null)
				{
					if (!int.TryParse (hashtable ["grade"].ToString (), out this.Grade))
					{
						SyranexError.ThrowSyranexError("ASummary Error, Cannot parse 'Grade' element as Int32.",hashtable,new System.Diagnostics.StackTrace(),true);
					}
				}

				if (hashtable ["answersCount"] != null)
				{
					if (!int.TryParse (hashtable ["answersCount"].ToString (), out this.AnswersCount))
					{
						SyranexError.ThrowSyranexError("ASummary Error, Cannot parse 'AnswersCount' element as Int32.",hashtable,new System.Diagnostics.StackTrace(),true);
					}
				}

				if (hashtable ["firstAttemptPercent"] != null)
				{
					if (!double.TryParse (hashtable ["firstAttemptPercent"].ToString (), out this.FirstAttemptPercent))
					{
						SyranexError.ThrowSyranexError("ASummary Error, Cannot parse 'FirstAttemptPercent' element as Int32.",hashtable,new System.Diagnostics.StackTrace(),true);
					}
				}

                // Copied as text with no check.
                if (hashtable["playerId"] != null)
                {
                    this.PlayerId = hashtable["playerId"].ToString();
                }
			}
		}
	}
}
