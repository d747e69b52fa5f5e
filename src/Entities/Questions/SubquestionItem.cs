/*
 * Stored form of a subquestion: SubquestionItemDTO's fields plus text and one more string, with
 * options held as a list.
 */
using System.Collections.Generic;

namespace Syranex.Core.Entities.Questions
{
	public class SubquestionItem
	{
		public int sqnum;

		public int sqtype;

		public int answer;
		
		public string sqtext;
		
		public string sqAt;

		public List<string> options;
		
		public SubquestionItem ()
		{}
	}
}
