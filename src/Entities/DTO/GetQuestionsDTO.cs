/*
 * Plain request fields naming a subtopic, language, grade and subject.
 */
namespace Syranex.Core.Entities.DTO
{
	public class GetQuestionsDTO
	{
		public string subtopicId;
		public string language;
		public int grade;
		public string subject;

		public GetQuestionsDTO ()
		{
		}
	}
}
