/*
 * Parses a player's statistics response into summary, weekly, per-subject and per-operation parts.
 * Only a null table is reported. A missing key or a non-array value is skipped silently, and its
 * field stays null, except Subjects, which Init always creates.
 */
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using Syranex.Core.Entities.Statistic;

namespace Syranex.Core.Entities.DTO
{
	public class StatisticSummaryDTO
	{	

        public string PlayerId;
		public ASummary[] Summary;
		public ASummary[] Weekly;
		public Dictionary<string,float> Subjects;
		public OperationSummary[] Operations;

		public StatisticSummaryDTO ()
		{

		}

		public void Init (Hashtable hashtable)
		{
			if (hashtable == null)
			{
				SyranexError.ThrowSyranexError("StatisticSummaryDTO Error, Hashtable is null.",hashtable,new StackTrace(),true);
			}
			else
			{
				// The list filled here is turned into an array before the weekly section builds a
				// new list, so Summary and Weekly never share entries.
				List<ASummary> tempSummaryList = new List<ASummary> ();

				this.Subjects = new Dictionary<string, float> ();

				if (hashtable ["summary"] != null)
				{
					ArrayList summaryArray = hashtable ["summary"] as ArrayList;

					if (summaryArray != null)
					{
						foreach (var item in summaryArray)
						{
							// A non-Hashtable element reaches ASummary.Init as null, which reports
							// it. The empty summary is still added.
							ASummary summary = new ASummary ();
							summary.Init (item as Hashtable);
							tempSummaryList.Add (summary);
						}
						this.Summary = tempSummaryList.ToArray ();
					}
				}

				if (hashtable ["weekly"] != null)
				{
					ArrayList weeklyArray = hashtable ["weekly"] as ArrayList;

					if (weeklyArray != null)
					{
						tempSummaryList = new List<ASummary> ();
						foreach (var item in weeklyArray)
						{
							ASummary summary = new ASummary ();
							summary.Init (item as Hashtable);
							tempSummaryList.Add (summary);
						}
						this.Weekly = tempSummaryList.ToArray ();
					}
				}
				
				if (hashtable ["subjects"] != null)
				{
					ArrayList subjectsArray = hashtable ["subjects"] as ArrayList;

					if (subjectsArray != null)
					{
						foreach (var item in subjectsArray)
						{
							// Each entry must be a Hashtable with non-null "correct" and "amount"
							// values, otherwise the ToString calls throw. A failed parse stores 0.
							Hashtable subjectItemHashtable = item as Hashtable;
							float correct;
							float.TryParse (subjectItemHashtable ["correct"].ToString (), out correct);

							int amount;
							int.TryParse (subjectItemHashtable ["amount"].ToString (), out amount);
							if (subjectItemHashtable ["subject"] != null)
							{
								// The keys join the subject name with a suffix, so subject "math"
								// with correct 0.8 and amount 12 adds "mathcorrect" = 0.8 and
								// "mathamount" = 12 (the int stored as float). A repeated subject
								// makes Add throw.
								this.Subjects.Add (subjectItemHashtable ["subject"].ToString () + "correct", correct);
								this.Subjects.Add (subjectItemHashtable ["subject"].ToString () + "amount", amount);
							}
						}
					}
				}

				if (hashtable ["operations"] != null)
				{
					ArrayList operationsArray = hashtable ["operations"] as ArrayList;

					if (operationsArray != null)
					{
						List<OperationSummary> tempOperationSummaryList = new List<OperationSummary> ();

						foreach (var item in operationsArray)
						{
							OperationSummary operation = new OperationSummary ();
							// Each element goes through OperationSummary.Init, and the result is
							// kept in source order.
							operation.Init (item as Hashtable);
							tempOperationSummaryList.Add (operation);
						}
						this.Operations = tempOperationSummaryList.ToArray ();
					}
				}
			}
		}
	}
}
