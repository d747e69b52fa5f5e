/*
 * Feeds complete, partial and faulty tables to the DTO Init methods and checks both the fields
 * they fill and the reports written to standard error. ErrorsOf swaps in a StringWriter around one
 * action, so an empty result means nothing was reported. Question and SubQuestion build a complete
 * question, and Question(null) leaves out its id.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using Syranex.Core.Entities.DTO;
using Xunit;

// Reports go to Console.Error, which these tests capture; the collection keeps them from running
// side by side.
[Collection ("StandardError")]
public class ParsingTests
{
	/// <summary>
	/// Console.Error is restored in finally even if the action throws; otherwise later output would
	/// keep going to the discarded writer.
	/// </summary>
	static string ErrorsOf (Action action)
	{
		TextWriter original = Console.Error;
		StringWriter errors = new StringWriter ();
		Console.SetError (errors);
		try
		{
			action ();
		}
		finally
		{
			Console.SetError (original);
		}
		return errors.ToString ();
	}

	static Hashtable SubQuestion (float sqnum)
	{
		// sqtype 1 and answer 2 differ from sqnum, so each assertion can tell the fields apart.
		return new Hashtable { { "sqnum", sqnum }, { "sqtype", 1f }, { "answer", 2f }, { "options", new ArrayList { "a", "b" } } };
	}

	static Hashtable Question (string id)
	{
		// Key names differ from field names in places: "topic" fills operation and "qtext" fills
		// qText. The 2.7f answer is read as 2, and varVals value 2f is read as the string "2".
		Hashtable question = new Hashtable
		{
			{ "subtopicId", "s1" }, { "templateid", "t1" }, { "sublevel", 3f },
			{ "answer", new ArrayList { 3f, 2.7f } }, { "options", new ArrayList { "5", "6" } },
			{ "topic", "addition" }, { "mathRep", "2+3" }, { "sqList", new ArrayList { SubQuestion (1f), SubQuestion (2f) } },
			{ "varVals", new Hashtable { { "a", 2f } } }, { "categoryIdQuestion", new ArrayList { "c1" } },
			{ "categoryIdVh", new ArrayList { "v1" } }, { "qtext", "How many?" }, { "inputMethod", "choice" }
		};
		if (id != null)
		{
			question ["id"] = id;
		}
		return question;
	}

	[Fact]
	public void FullQuestionFillsEveryField ()
	{
		QuestionDTO question = new QuestionDTO ();
		string errors = ErrorsOf (() => question.Init (Question ("q1")));

		// No field is missing, so nothing reaches standard error.
		Assert.Equal ("", errors);
		Assert.Equal ("q1", question.id);
		Assert.Equal ("s1", question.subtopicId);
		Assert.Equal ("t1", question.templateid);
		Assert.Equal (3, question.sublevel);
		Assert.Equal (new[] { 3, 2 }, question.answer);
		Assert.Equal (new[] { "5", "6" }, question.options);
		Assert.Equal ("addition", question.operation);
		Assert.Equal ("2+3", question.mathRep);
		Assert.Equal (2, question.sqList.Length);
		Assert.Equal (2, question.sqList [1].sqnum);
		Assert.Equal (1, question.sqList [1].sqtype);
		Assert.Equal (2, question.sqList [1].answer);
		Assert.Equal (new[] { "a", "b" }, question.sqList [1].options);
		Assert.Equal ("2", question.varVals ["a"]);
		Assert.Equal (new[] { "c1" }, question.categoryIdQuestion);
		Assert.Equal (new[] { "v1" }, question.categoryIdVh);
		Assert.Equal ("How many?", question.qText);
		Assert.Equal ("choice", question.inputMethod);
	}

	[Fact]
	public void MissingQuestionAndSubQuestionFieldsAreReportedAndReadingGoesOn ()
	{
		// The line that follows also removes "options" from the first sub-question, so two
		// separate parsers each report one gap.
		Hashtable table = Question (null);
		((Hashtable)((ArrayList)table ["sqList"]) [0]).Remove ("options");
		QuestionDTO question = new QuestionDTO ();
		string errors = ErrorsOf (() => question.Init (table));

		Assert.Contains ("QuestionDTO Error, Hashtable does not contain 'id' element.", errors);
		Assert.Contains ("SubquestionItemDTO Error, Hashtable does not contain 'options' element.", errors);
		// The report lists every table entry and then the stack trace, which is where the method
		// name comes from.
		Assert.Contains ("templateid: t1", errors);
		Assert.Contains ("QuestionDTO.Init", errors);
		Assert.Null (question.id);
		Assert.Equal ("s1", question.subtopicId);
		Assert.Equal ("How many?", question.qText);
		// The first sub-question lacks its options, yet the second one is still parsed in full.
		Assert.Null (question.sqList [0].options);
		Assert.Equal (2, question.sqList [1].sqnum);
	}

	[Fact]
	public void SubtopicKeepsEveryQuestionWhenOneIsBad ()
	{
		SubtopicDTO subtopic = new SubtopicDTO ();
		string errors = ErrorsOf (() => subtopic.Init (new Hashtable { { "id", "s1" }, { "qList", new ArrayList { Question ("q1"), Question (null) } } }));

		Assert.Equal ("s1", subtopic.id);
		Assert.Equal (2, subtopic.qList.Length);
		Assert.Equal ("q1", subtopic.qList [0].id);
		Assert.Equal ("t1", subtopic.qList [1].templateid);
		// Only the question without an id reports, and only once; its other fields still parse, so
		// both questions are kept.
		Assert.Single (Regex.Matches (errors, "Error,"));
	}

	[Fact]
	public void StatisticsFillRowsSubjectsAndOperations ()
	{
		// Summary rows use "correctAnswersPercent" while the weekly row uses "correct"; both fill
		// CorrectAnswersPercent, as checked below.
		Hashtable table = new Hashtable
		{
			{ "summary", new ArrayList { new Hashtable { { "grade", 2f }, { "answersCount", 40f }, { "correctAnswersPercent", 75f } } } },
			{ "weekly", new ArrayList { new Hashtable { { "answersCount", 10f }, { "correct", 80f }, { "playerId", "p1" } } } },
			{ "subjects", new ArrayList { new Hashtable { { "subject", "math" }, { "correct", 75f }, { "amount", 40f } } } },
			{ "operations", new ArrayList { new Hashtable
			{
				{ "name", "Addition" }, { "firstAttemptPercent", 50f },
				{ "levels", new ArrayList { new Hashtable { { "level", 1f }, { "correctAnswersPercent", 90f } } } },
				{ "subtopics", new ArrayList { new Hashtable { { "name", "Add to 10" }, { "averageTime", 4.5f }, { "gradeAnswersPercent", 60f }, { "gradeAverageTime", 5f } } } }
			} } }
		};
		StatisticSummaryDTO statistics = new StatisticSummaryDTO ();
		string errors = ErrorsOf (() => statistics.Init (table));

		Assert.Equal ("", errors);
		Assert.Equal (40, Assert.Single (statistics.Summary).AnswersCount);
		Assert.Equal (75, statistics.Summary [0].CorrectAnswersPercent);
		Assert.Equal (10, Assert.Single (statistics.Weekly).AnswersCount);
		Assert.Equal (80, statistics.Weekly [0].CorrectAnswersPercent);
		Assert.Equal ("p1", statistics.Weekly [0].PlayerId);
		// Subject rows are flattened into keys made of the subject name joined to the field name.
		Assert.Equal (75f, statistics.Subjects ["mathcorrect"]);
		Assert.Equal (40f, statistics.Subjects ["mathamount"]);
		var operation = Assert.Single (statistics.Operations);
		Assert.Equal ("Addition", operation.LocalisedName);
		Assert.Equal ("Addition", operation.EnglishName);
		Assert.Equal (50, operation.FirstAttemptPercent);
		Assert.Equal (90, Assert.Single (operation.Levels).CorrectAnswersPercent);
		Assert.Equal ("Add to 10", Assert.Single (operation.Subtopics).LocalisedName);
		// AverageTime keeps its fraction (4.5), unlike the whole-number percent fields.
		Assert.Equal (4.5, operation.Subtopics [0].AverageTime);
		Assert.Equal (60, operation.Subtopics [0].GradeAnswersPercent);
	}

	[Fact]
	public void SubtopicSummaryWithoutAverageTimeIsReported ()
	{
		// "averageTime" is absent; the report names it as 'AverageTime', and the name is still
		// read.
		Hashtable subtopic = new Hashtable { { "name", "Add to 10" }, { "gradeAnswersPercent", 60f }, { "gradeAverageTime", 5f } };
		StatisticSummaryDTO statistics = new StatisticSummaryDTO ();
		string errors = ErrorsOf (() => statistics.Init (new Hashtable { { "operations", new ArrayList { new Hashtable { { "name", "Addition" }, { "subtopics", new ArrayList { subtopic } } } } } }));

		Assert.Contains ("does not contain 'AverageTime' element.", errors);
		Assert.Equal ("Add to 10", statistics.Operations [0].Subtopics [0].LocalisedName);
		// The operation has no "levels" key, so Levels stays null.
		Assert.Null (statistics.Operations [0].Levels);
	}
}
