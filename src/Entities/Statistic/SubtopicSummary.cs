/*
 * Extends ASummary with names, average times and a grade-wide percentage for one subtopic. Init
 * first lets the base read the shared keys, then requires four more. Each absent or unparsable key
 * is reported separately.
 */
using System;
using Syranex.Core.Entities.Questions;
using Syranex.Core.Entities.Enums;
using System.Collections;
using System.Diagnostics;

namespace Syranex.Core.Entities.Statistic
{
	public class SubtopicSummary : ASummary
	{
		public string LocalisedName;

		public string EnglishName;

		public double GradeAnswersPercent;

		public double GradeAverageTime; // in seconds
		
		public double AverageTime; // in seconds
		
		public SubtopicSummary ()
		{
		}

		public override void Init (Hashtable hashtable)
		{
			// Checked here before base.Init, so a null table is reported once under this class's
			// name.
			if (hashtable == null)
			{
				SyranexError.ThrowSyranexError("SubtopicSummary Error, Hashtable is null.",hashtable,new StackTrace(),true);
			}
			else
			{
				// Runs first, so base fields are filled even when a key required below is missing.
				base.Init (hashtable);

				if (hashtable ["averageTime"] != null)
				{
					// A failed parse sets AverageTime to 0.
					if (!double.TryParse (hashtable ["averageTime"].ToString (), out this.AverageTime))
					{
						SyranexError.ThrowSyranexError("ASummary Error, Cannot parse 'AverageTime' element as Int32.",hashtable,new StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("ASummary Error, Hashtable does not contain 'AverageTime' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["gradeAnswersPercent"] != null)
				{
					if (!double.TryParse (hashtable ["gradeAnswersPercent"].ToString (), out this.GradeAnswersPercent))
					{
						SyranexError.ThrowSyranexError("SubtopicSummary Error, Cannot parse 'GradeAnswersPercent' element as Double.",hashtable,new StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("SubtopicSummary Error, Hashtable does not contain 'GradeAnswersPercent' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["gradeAverageTime"] != null)
				{
					if (!double.TryParse (hashtable ["gradeAverageTime"].ToString (), out this.GradeAverageTime))
					{
						SyranexError.ThrowSyranexError("SubtopicSummary Error, Cannot parse 'GradeAverageTime' element as Double.",hashtable,new StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("SubtopicSummary Error, Hashtable does not contain 'GradeAverageTime' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["name"] != null)
				{
					this.LocalisedName = hashtable ["name"].ToString ();
					// Both names get the same "name" value; no separate English key is read.
					this.EnglishName = this.LocalisedName;
				}
				else
				{
					SyranexError.ThrowSyranexError("SubtopicSummary Error, Hashtable does not contain 'Name' element.",hashtable,new StackTrace(),true);
				}
			}
		}
	}
}
