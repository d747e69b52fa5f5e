/*
 * Parses a subtopic: its id and its question list, with each list entry handed to
 * QuestionDTO.Init. Both keys are required and reported when absent.
 */
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;

namespace Syranex.Core.Entities.DTO
{
	public class SubtopicDTO
	{	
		public string id;
		public QuestionDTO[] qList;

		public SubtopicDTO ()
		{}

		public void Init (Hashtable hashtable)
		{
			if (hashtable == null)
			{
				SyranexError.ThrowSyranexError("SubtopicDTO Error, Hashtable is null.",hashtable,new StackTrace(),true);
			}
			else
			{
				if (hashtable ["id"] != null)
				{
					this.id = hashtable ["id"].ToString ();
				}
				else
				{
					SyranexError.ThrowSyranexError("SubtopicDTO Error, Hashtable does not contain 'id' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["qList"] != null)
				{
					List<QuestionDTO> tempSList = new List<QuestionDTO> ();

					// A non-ArrayList value leaves qList null. A non-Hashtable element still
					// yields an empty QuestionDTO after Init reports the null input, so the count
					// is kept.
					ArrayList questionsArray = hashtable ["qList"] as ArrayList;

					if (questionsArray != null)
					{
						foreach (var item in questionsArray)
						{
							QuestionDTO q = new QuestionDTO ();
							q.Init (item as Hashtable);
							tempSList.Add (q);
						}
						this.qList = tempSList.ToArray ();
                    }
                    else
					{
						SyranexError.ThrowSyranexError("SubtopicDTO Error, 'qList' element is not an ArrayList.",hashtable,new StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("SubtopicDTO Error, Hashtable does not contain 'qList' element.",hashtable,new StackTrace(),true);
				}
			}
		}
	}
}
