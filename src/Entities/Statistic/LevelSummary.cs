/*
 * Parses one level's number and correct-answer percentage from a table. Both keys are required.
 */
using System;
using System.Collections;
using Syranex.Core.Entities.Enums;

namespace Syranex.Core.Entities.Statistic
{
	public class LevelSummary
	{
		public int Level;

		public double CorrectAnswersPercent;
		
		public LevelSummary ()
		{
		}

		/// <summary>
		/// Missing or bad fields are reported through ThrowSyranexError. If that call returns, the
		/// field stays 0.
		/// </summary>
		public void Init (Hashtable hashtable)
		{
			if (hashtable == null)
			{
				SyranexError.ThrowSyranexError("LevelSummary Error, Hashtable is null.",hashtable,new System.Diagnostics.StackTrace(),true);
			}
			else
			{
				if (hashtable ["level"] != null)
				{
					// The key read is lowercase "level", while the message names "Level".
					if (!int.TryParse (hashtable ["level"].ToString (), out this.Level))
					{
						SyranexError.ThrowSyranexError("LevelSummary Error, Cannot parse 'Level' element as Int32.",hashtable,new System.Diagnostics.StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("LevelSummary Error, Hashtable does not contain 'Level' element.",hashtable,new System.Diagnostics.StackTrace(),true);
				}

				if (hashtable ["correctAnswersPercent"] != null)
				{
					if (!double.TryParse (hashtable ["correctAnswersPercent"].ToString (), out this.CorrectAnswersPercent))
					{
						SyranexError.ThrowSyranexError("LevelSummary Error, Cannot parse 'CorrectAnswersPercent' element as Double.",hashtable,new System.Diagnostics.StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("LevelSummary Error, Hashtable does not contain 'CorrectAnswersPercent' element.",hashtable,new System.Diagnostics.StackTrace(),true);
				}
			}
		}
	}
}
