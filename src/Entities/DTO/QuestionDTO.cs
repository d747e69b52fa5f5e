/*
 * Holds one question as decoded from the backend, inheriting the uniquely constrained id from
 * ADbObject. Init copies a Hashtable into the fields: scalar keys through ToString or
 * int.TryParse, and list keys as ArrayList converted to arrays. Each sqList entry is handed to
 * SubquestionItemDTO.Init. Every problem is passed to SyranexError.ThrowSyranexError, so when that
 * call returns the object can be partly filled. Init never sets tag, vars or GetPlayerIds.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using Sqo.Attributes;
using Syranex.Core.Entities.Enums;
using Syranex.Core.Entities.Questions;

namespace Syranex.Core.Entities.DTO
{
	public class QuestionDTO : ADbObject
	{		
		public List<string> GetPlayerIds;	// for getting multiple players
		public string operation;
		[Index]
		public string subtopicId;
		public int sublevel;
		[MaxLength(255)]
		public string templateid;
		public string mathRep;
		public int[] answer;
		[Text]
		public string[] options;
		public string tag;
		public SubquestionItemDTO[] sqList;
		public QuestionVar[] vars;
		public Dictionary<string,string> varVals; // used to store variable values used for each particular question instance, therefore it can be used for error logging.
		public string inputMethod;
		[Text]
		public string qText;

		public string[] categoryIdQuestion;
		public string[] categoryIdVh;

		public QuestionDTO ()
		{
		}

		/// <summary>
		/// Fills fields from a decoded backend hashtable. Each failure is passed to
		/// ThrowSyranexError, and parsing goes on with the next field whenever that call returns.
		/// subtopicId, templateid and id are required. sublevel and the list fields are optional
		/// but must parse when present.
		/// </summary>
		public void Init (Hashtable hashtable)
		{
			// On a null table nothing is assigned and every field keeps its default.
			if (hashtable == null)
			{
				SyranexError.ThrowSyranexError("QuestionDTO Error, Hashtable is null",hashtable,new StackTrace(),true);
			}
			else
			{
				// check for required fields
				if (hashtable ["sublevel"] != null)
				{
					// A failed parse still writes 0 through the out parameter, so sublevel ends as
					// 0, not its earlier value.
					if (!int.TryParse (hashtable ["sublevel"].ToString (), out this.sublevel))
					{
						SyranexError.ThrowSyranexError("QuestionDTO Error, Cannot parse 'sublevel' element as Int32",hashtable,new StackTrace(),true);
					}
				}
				if (hashtable ["subtopicId"] != null)
				{
					// subtopicId, templateid and id are each reported when absent. Each is checked
					// on its own, so one missing key does not stop the next from being read.
					this.subtopicId = hashtable ["subtopicId"].ToString ();
				}
				else
				{
					SyranexError.ThrowSyranexError("QuestionDTO Error, Hashtable does not contain 'subtopicId' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["templateid"] != null)
				{
					this.templateid = hashtable ["templateid"].ToString ();
				}
				else
				{
					SyranexError.ThrowSyranexError("QuestionDTO Error, Hashtable does not contain 'templateid' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["id"] != null)
				{
					this.id = hashtable ["id"].ToString ();
				}
				else
				{
					SyranexError.ThrowSyranexError("QuestionDTO Error, Hashtable does not contain 'id' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["answer"] != null)
				{
					ArrayList answers = hashtable ["answer"] as ArrayList;
					if (answers != null)
					{
						List<int> tempSList = new List<int> ();
						// Each element is unboxed as float, so the array must hold boxed floats or
						// the cast throws. The value is then truncated toward zero, so 3.7 becomes
						// 3 and -1.5 becomes -1.
						foreach (float item in answers)
						{
							tempSList.Add ((int)item);
						}
						this.answer = tempSList.ToArray ();
					}
					else
					{
						SyranexError.ThrowSyranexError("QuestionDTO Error, 'answer' element is not an ArrayList.",hashtable,new StackTrace(),true);
					}
				}

				if (hashtable ["options"] != null)
				{
					ArrayList array = hashtable ["options"] as ArrayList;
					if (array != null)
					{
						List<string> tempSList = new List<string> ();
						// Options are kept as their ToString text, in source order.
						foreach (var item in array)
						{
							tempSList.Add (item.ToString ());
						}
						this.options = tempSList.ToArray ();
					}
					else
					{
						SyranexError.ThrowSyranexError("QuestionDTO Error, 'options' element is not an ArrayList.",hashtable,new StackTrace(),true);
					}
				}

				// The source key is "topic", but the value is stored in operation.
				if (hashtable ["topic"] != null)
				{
					this.operation = hashtable ["topic"].ToString ();
				}

				if (hashtable ["mathRep"] != null)
				{
					this.mathRep = hashtable ["mathRep"].ToString ();
				}

				// subquestions
				if (hashtable ["sqList"] != null)
				{
					// An element that is not a Hashtable becomes null. SubquestionItemDTO.Init
					// reports it, and the empty item is still added, so sqList keeps the source
					// count and order.
					ArrayList sqs = hashtable ["sqList"] as ArrayList;
					if (sqs != null)
					{
						List<SubquestionItemDTO> tempSList = new List<SubquestionItemDTO> ();
						foreach (var item in sqs)
						{
							SubquestionItemDTO sub = new SubquestionItemDTO ();
							sub.Init (item as Hashtable);
							tempSList.Add (sub);
						}
						this.sqList = tempSList.ToArray ();
					}
					else
					{
						SyranexError.ThrowSyranexError("QuestionDTO Error, 'sqList' element is not an ArrayList.",hashtable,new StackTrace(),true);
					}
				}

				// for error logging
				try
				{
					if (hashtable ["varVals"] != null)
					{
						Hashtable varValsHashtable = hashtable ["varVals"] as Hashtable;
						if (varValsHashtable != null)
						{
							this.varVals = new Dictionary<string,string> ();
							foreach (DictionaryEntry item in varValsHashtable)
							{
								this.varVals.Add (item.Key.ToString (), item.Value.ToString ());
							}
						}
						else
						{
							SyranexError.ThrowSyranexError("QuestionDTO Error, 'varVals' element is not a Hashtable.",hashtable,new StackTrace(),true);
						}
					}
					else
					{
						// Unlike the other optional lists, a missing varVals key is reported.
						SyranexError.ThrowSyranexError("QuestionDTO Error, Hashtable does not contain 'varVals' element.",hashtable,new StackTrace(),true);
					}
				}
				catch (Exception ex)
				{
					SyranexError.ThrowSyranexError("QuestionDTO Error, " + ex.Message,hashtable,new StackTrace(),true);
				}

				// Both category lists are optional; when present, each element is stored as its
				// ToString text.
				if (hashtable ["categoryIdQuestion"] != null)
				{
					ArrayList categoryIds = hashtable ["categoryIdQuestion"] as ArrayList;
					if (categoryIds != null)
					{
						List<string> tempList = new List<string> ();
						foreach (var item in categoryIds)
						{
							tempList.Add (item.ToString ());
						}
						this.categoryIdQuestion = tempList.ToArray ();
					}
					else
					{
						SyranexError.ThrowSyranexError("QuestionDTO Error, 'categoryIdQuestion' element is not an ArrayList.",hashtable,new StackTrace(),true);
					}
				}

				if (hashtable ["categoryIdVh"] != null)
				{
					ArrayList categoryIds = hashtable ["categoryIdVh"] as ArrayList;
					if (categoryIds != null)
					{
						List<string> tempList = new List<string> ();
						foreach (var item in categoryIds)
						{
							tempList.Add (item.ToString ());
						}
						this.categoryIdVh = tempList.ToArray ();
					}
					else
					{
						SyranexError.ThrowSyranexError("QuestionDTO Error, 'categoryIdVh' element is not an ArrayList.",hashtable,new StackTrace(),true);
					}
				}
				
				// The key is lowercase "qtext", though the field is qText.
				if (hashtable["qtext"] != null)
				{
					this.qText = hashtable["qtext"].ToString();
				}
				
				if (hashtable["inputMethod"] != null)
				{
					this.inputMethod = hashtable["inputMethod"].ToString();
				}
			}
		}
	}	
}
