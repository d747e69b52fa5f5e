/*
 * Parses one subquestion entry from a question's sqList into three int fields and an options
 * array. Unlike QuestionDTO, every key is required here. Each absent or malformed key is reported
 * on its own through SyranexError.ThrowSyranexError.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;

namespace Syranex.Core.Entities.DTO
{
	public class SubquestionItemDTO
	{
		public int sqnum;
		public int sqtype;
		public int answer;
		public string[] options;

		public SubquestionItemDTO ()
		{
		}

		/// <summary>
		/// Each missing or unparsable field is reported through ThrowSyranexError. If that call
		/// returns, the int fields keep 0 and options stays null.
		/// </summary>
		public void Init (Hashtable hashtable)
		{
			if (hashtable == null)
			{
				SyranexError.ThrowSyranexError("SubquestionItemDTO Error, Hashtable is null.",hashtable,new StackTrace(),true);
			}
			else
			{
				if (hashtable ["sqnum"] != null)
				{
					// int.TryParse accepts only whole-number text. A value such as 2.5 fails to
					// parse and is reported, and sqnum is set to 0.
					if (!int.TryParse (hashtable ["sqnum"].ToString (), out this.sqnum))
					{
						SyranexError.ThrowSyranexError("SubquestionItemDTO Error, Cannot parse 'sqnum' element as Int32.",hashtable,new StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("SubquestionItemDTO Error, Hashtable does not contain 'sqnum' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["sqtype"] != null)
				{
					if (!int.TryParse (hashtable ["sqtype"].ToString (), out this.sqtype))
					{
						SyranexError.ThrowSyranexError("SubquestionItemDTO Error, Cannot parse 'sqtype' element as Int32.",hashtable,new StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("SubquestionItemDTO Error, Hashtable does not contain 'sqtype' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["answer"] != null)
				{
					if (!int.TryParse (hashtable ["answer"].ToString (), out this.answer))
					{
						SyranexError.ThrowSyranexError("SubquestionItemDTO Error, Cannot parse 'answer' element as Int32.",hashtable,new StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("SubquestionItemDTO Error, Hashtable does not contain 'answer' element.",hashtable,new StackTrace(),true);
				}

				if (hashtable ["options"] != null)
				{
					// Any non-ArrayList value, such as a single string, is reported, and options
					// stays null.
					ArrayList array = hashtable ["options"] as ArrayList;
					if (array != null)
					{
						List<string> tempSList = new List<string> ();
						foreach (var item in array)
						{
							tempSList.Add (item.ToString ());
						}
						this.options = tempSList.ToArray ();
					}
					else
					{
						SyranexError.ThrowSyranexError("SubquestionItemDTO Error, 'options' element is not an ArrayList.",hashtable,new StackTrace(),true);
					}
				}
				else
				{
					SyranexError.ThrowSyranexError("SubquestionItemDTO Error, Hashtable does not contain 'options' element.",hashtable,new StackTrace(),true);
				}
			}
		}
	}
}
