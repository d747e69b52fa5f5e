using Sqo;
using System.Collections.Generic;
using Sqo.Attributes;

namespace Syranex.Core.Entities.Questions
{
	/// <summary>
	/// Stored question. It holds the QuestionDTO data as lists instead of arrays, plus text, VHName
	/// and audio.
	/// </summary>
	public class Question : ADbObject
	{
		public string operation;

		public int sublevel;
		public string subtopicId;

		[Text]
		public string text;

		public string mathRep;

		public List<int> answer;

		public List<string> options;

		public string tag;

		public List<SubquestionItem> sqList;

		public List<QuestionVar> vars;

		public string VHName;

		public Dictionary<string,string> varVals; // used to store variable values used for each particular question instance, therefore it can be used for error logging.

		public string inputMethod; // e.g. free text, multiple choice

		public string audio;

		public List<string> categoryIdQuestion;

		public List<string> categoryIdVh;

		[Text]
		public string qText;

		public Question ()
		{
		}
	}
}
