/*
 * Checks JsonHelper in both directions. ToHashtable keeps only the fields that are set and turns
 * arrays of objects into ArrayLists of Hashtables. Deserialize fills objects, typed lists and
 * arrays from float-valued tables, reads a Json attribute key before the field name, and maps
 * numbers onto enum fields.
 */
using System.Collections;
using System.Collections.Generic;
using Syranex.Core;
using Syranex.Core.Entities;
using Syranex.Core.Entities.DTO;
using Syranex.Core.Entities.Enums;
using Syranex.Core.Entities.Questions;
using Syranex.Core.Entities.Statistic;
using Syranex.Core.JsonTools;
using Xunit;

public class JsonHelperTests
{
	/// <summary>
	/// The field name differs from its Json key, so the test can tell which of the two keys was
	/// read.
	/// </summary>
	public class Badge
	{
		[Json ("badge_name")]
		public string name;
	}

	[Fact]
	public void RequestBodyHoldsOnlyTheFieldsThatAreSet ()
	{
		UpdatePlayerDTO update = new UpdatePlayerDTO ();
		update.username = "Mia";
		update.grade = 2;
		Hashtable table = new JsonHelper ().ToHashtable (update);

		// The DTO's other fields are unset and left out, which leaves exactly two entries; grade
		// stays an int.
		Assert.Equal (2, table.Count);
		Assert.Equal ("Mia", table ["username"]);
		Assert.Equal (2, table ["grade"]);
	}

	[Fact]
	public void AnswerRecordSendsItsSubQuestionsAsHashtables ()
	{
		StatItem item = new StatItem ();
		item.questionId = "q1";
		item.subquestions = new[] { new SubquestionStatItem (), new SubquestionStatItem () };
		item.subquestions [1].useranswer = 4;
		Hashtable table = new JsonHelper ().ToHashtable (item);

		Assert.Equal ("q1", table ["questionId"]);
		ArrayList subquestions = Assert.IsType<ArrayList> (table ["subquestions"]);
		Assert.Equal (2, subquestions.Count);
		// The first sub-question has nothing set and is still sent as an element, so the count is
		// 2 and the index is kept.
		Assert.Equal (4, Assert.IsType<Hashtable> (subquestions [1]) ["useranswer"]);
	}

	[Fact]
	public void SessionRuleIsReadFromAHashtableAndFromAList ()
	{
		Hashtable table = new Hashtable { { "id", "r1" }, { "Duration", 30f }, { "PlayButton", true }, { "MaxSessionTime", 60f } };
		JsonHelper json = new JsonHelper ();
		SessionRule rule = json.Deserialize<SessionRule> (table);
		// The non-generic overload takes an ArrayList and an element type, and returns an array of
		// that type.
		SessionRule[] rules = (SessionRule[])json.Deserialize (new ArrayList { table }, typeof (SessionRule));

		Assert.Equal ("r1", rule.id);
		Assert.Equal (30, rule.Duration);
		Assert.True (rule.PlayButton);
		Assert.Equal (60, rule.MaxSessionTime);
		Assert.Equal (30, Assert.Single (rules).Duration);
	}

	[Fact]
	public void JsonKeyIsReadFirstAndTheFieldNameWhenItIsAbsent ()
	{
		JsonHelper json = new JsonHelper ();

		// With both keys present, "badge_name" wins and gives "Gold"; without it, the field name
		// "name" is used.
		Assert.Equal ("Gold", json.Deserialize<Badge> (new Hashtable { { "badge_name", "Gold" }, { "name", "Silver" } }).name);
		Assert.Equal ("Silver", json.Deserialize<Badge> (new Hashtable { { "name", "Silver" } }).name);
	}

	[Fact]
	public void ListsAreReadIntoTypedListsAndArraysEvenWhenEmpty ()
	{
		JsonHelper json = new JsonHelper ();

		Assert.Equal (new List<int> { 1, 2 }, json.Deserialize<List<int>> (new ArrayList { 1f, 2f }));
		Assert.Empty (json.Deserialize<List<int>> (new ArrayList ()));
		// An empty list still yields a zero-length int[], not null.
		Assert.Empty (Assert.IsType<int[]> (json.Deserialize (new ArrayList (), typeof (int))));
		Assert.Empty (json.Deserialize<QuestionDTO> (new Hashtable { { "answer", new ArrayList () } }).answer);
	}

	[Fact]
	public void EnumAndListFieldsAreSentAsValuesAndReadBack ()
	{
		JsonHelper json = new JsonHelper ();
		Question question = new Question ();
		question.answer = new List<int> { 3 };
		question.options = new List<string> { "3", "4" };
		Hashtable sent = json.ToHashtable (question);
		Question read = json.Deserialize<Question> (sent);
		// Float values are read into an enum field and into a list of enums; the asserts below
		// expect 1f to become Girl.
		Player player = json.Deserialize<Player> (new Hashtable { { "Gender", 1f }, { "TutorialIds", new ArrayList { 7f } } });

		Assert.Equal (new ArrayList { "3", "4" }, sent ["options"]);
		Assert.Equal (question.answer, read.answer);
		Assert.Equal (question.options, read.options);
		Assert.Equal (User.RegistrationStatus.SkippedRegistration, json.Deserialize<User> (new Hashtable { { "anonymous", 1f } }).anonymous);
		Assert.Equal (Gender.GenderType.Girl, player.Gender);
		Assert.Equal (new List<TutorialIds.TutorialId> { TutorialIds.TutorialId.DeleteButton }, player.TutorialIds);
	}
}
