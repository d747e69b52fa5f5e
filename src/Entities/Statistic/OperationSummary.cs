/*
 * Fills one operation's summary from a decoded table. base.Init reads the shared ASummary fields
 * first, such as FirstAttemptPercent, then the name is read, then the two optional lists. A
 * missing name is reported and reading goes on, leaving both name fields null. Each list entry is
 * cast with "as Hashtable", so an entry that is not a table reaches the child Init as null.
 */
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;

namespace Syranex.Core.Entities.Statistic
{
	/// <summary>
	/// ASummary of one operation, with its levels and subtopics. A "levels" or "subtopics" list
	/// that is missing or not an ArrayList is left null without an error report.
	/// </summary>
	public class OperationSummary : ASummary
	{
		public string LocalisedName;

		public string EnglishName;

		public LevelSummary[] Levels;

		public SubtopicSummary[] Subtopics;

		public OperationSummary ()
		{
		}

		public override void Init (Hashtable hashtable)
		{
			// ThrowSyranexError only reports and returns, so a null table leaves every field at
			// its default.
			if (hashtable == null)
			{
				SyranexError.ThrowSyranexError("OperationSummary Error, Hashtable is null.",hashtable,new StackTrace(),true);
			}
			else
			{
				base.Init (hashtable);

				if (hashtable ["name"] != null)
				{
					this.LocalisedName = hashtable ["name"].ToString ();
					// The English name is a copy of the localised one; the tests expect "Addition"
					// in both.
					this.EnglishName = this.LocalisedName;
				}
				else
				{
					SyranexError.ThrowSyranexError("OperationSummary Error, Hashtable does not contain 'Name' element.",hashtable,new StackTrace(),true);
				}

				// A missing key or a non-list value makes the cast give null, which leaves Levels
				// null. An empty list gives an empty array instead.
				ArrayList levelsArray = hashtable ["levels"] as ArrayList;
				if (levelsArray != null)
				{
					List<LevelSummary> tempLevelList = new List<LevelSummary> ();
					foreach (var item in levelsArray)
					{
						LevelSummary level = new LevelSummary ();
						level.Init (item as Hashtable);
						tempLevelList.Add (level);
					}
					this.Levels = tempLevelList.ToArray ();
				}

				ArrayList subtopicsArray = hashtable ["subtopics"] as ArrayList;
				if (subtopicsArray != null)
				{
					List<SubtopicSummary> tempSubtopicList = new List<SubtopicSummary> ();
					foreach (var item in subtopicsArray)
					{
						SubtopicSummary subtopic = new SubtopicSummary ();
						subtopic.Init (item as Hashtable);
						tempSubtopicList.Add (subtopic);
					}
					this.Subtopics = tempSubtopicList.ToArray ();
				}
			}
		}
	}
}
