namespace Syranex.Core.Entities.Questions
{
	/// <summary>
	/// One variable of a question template, held in QuestionDTO.vars and Question.vars.
	/// </summary>
	public class QuestionVar
	{
		public QuestionVar ()
		{
		}
	}
}
