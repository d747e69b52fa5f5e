/*
 * Runs the library once in numbered steps: a language lookup, a tutorial-to-subtopic round trip,
 * parsing of a question, a subtopic and a statistics tree through their Init methods, then
 * JsonHelper in both directions. Table and Question build the inputs, and Question can leave out
 * the id to show how a missing field is handled. The steps share no state, and each one prints one
 * line.
 */
using System;
using System.Collections;
using Syranex.Core;
using Syranex.Core.Entities.DTO;
using Syranex.Core.JsonTools;

// Plays the game's part once: builds the Hashtables its JSON decoder would hand over (numbers as
// floats) and calls each entry point of the library, printing what came back.
class Program
{
	/// <summary>
	/// Arguments alternate key and value, so their count must be even. A later duplicate key
	/// replaces the earlier one, because the Hashtable indexer overwrites.
	/// </summary>
	static Hashtable Table (params object[] pairs)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i < pairs.Length; i += 2)
		{
			table [pairs [i]] = pairs [i + 1];
		}
		return table;
	}

	/// <summary>
	/// Builds a question with two sub-questions. Passing null leaves out the "id" key; QuestionDTO
	/// reports that gap on standard error and still fills the other fields.
	/// </summary>
	static Hashtable Question (string id)
	{
		Hashtable question = Table ("subtopicId", "s1", "templateid", "t1", "sublevel", 2f,
			"answer", new ArrayList { 3f }, "options", new ArrayList { "3", "4" }, "varVals", Table ("a", "1"),
			"sqList", new ArrayList
			{
				Table ("sqnum", 1f, "sqtype", 0f, "answer", 1f, "options", new ArrayList { "1", "2" }),
				Table ("sqnum", 2f, "sqtype", 0f, "answer", 2f, "options", new ArrayList { "1", "2" })
			});
		if (id != null)
		{
			question ["id"] = id;
		}
		return question;
	}

	static void Main ()
	{
		Console.WriteLine ("1. language Swedish -> " + Constants.GetLanguage ("Swedish"));

		string subtopicId = TutorialIds.GetSubtopicIdByTutorialId (TutorialIds.TutorialId.DeleteButton, "en");
		Console.WriteLine ("2. tutorial DeleteButton -> " + subtopicId + " -> " + TutorialIds.GetTutorialIdBySubtopicId (subtopicId));

		QuestionDTO question = new QuestionDTO ();
		question.Init (Question ("q1"));
		Console.WriteLine ("3. question " + question.id + ", answer " + question.answer [0] + ", sub-questions " + question.sqList.Length
			+ " (answers " + question.sqList [0].answer + ", " + question.sqList [1].answer + ")");

		SubtopicDTO subtopic = new SubtopicDTO ();
		subtopic.Init (Table ("id", "s1", "qList", new ArrayList { Question ("q1"), Question (null) }));
		// The second question was built without an id, so its id stays null and "none" is printed
		// in its place.
		Console.WriteLine ("4. subtopic " + subtopic.id + " with " + subtopic.qList.Length + " questions (ids " + subtopic.qList [0].id + ", " + (subtopic.qList [1].id ?? "none") + ")");

		StatisticSummaryDTO statistics = new StatisticSummaryDTO ();
		// Each "subjects" row is flattened into Subjects under the subject name joined to the
		// field name: "math" and "correct" give "mathcorrect".
		statistics.Init (Table ("summary", new ArrayList { Table ("grade", 2f, "answersCount", 40f, "correct", 75f) },
			"weekly", new ArrayList { Table ("grade", 2f, "answersCount", 10f, "correct", 80f) },
			"subjects", new ArrayList { Table ("subject", "math", "correct", 75f, "amount", 40f) },
			"operations", new ArrayList
			{
				Table ("name", "Addition", "correct", 70f,
					"levels", new ArrayList { Table ("level", 1f, "correctAnswersPercent", 90f) },
					"subtopics", new ArrayList { Table ("name", "Add to 10", "averageTime", 4.5f, "gradeAnswersPercent", 60f, "gradeAverageTime", 5f) })
			}));
		Console.WriteLine ("5. statistics: summary " + statistics.Summary [0].AnswersCount + " answers, weekly " + statistics.Weekly [0].AnswersCount
			+ ", mathcorrect " + statistics.Subjects ["mathcorrect"] + ", operation " + statistics.Operations [0].LocalisedName
			+ " level " + statistics.Operations [0].Levels [0].Level + " at " + statistics.Operations [0].Levels [0].CorrectAnswersPercent
			+ "%, subtopic " + statistics.Operations [0].Subtopics [0].LocalisedName + " in " + statistics.Operations [0].Subtopics [0].AverageTime + "s");

		JsonHelper json = new JsonHelper ();
		UpdatePlayerDTO update = new UpdatePlayerDTO ();
		update.username = "Mia";
		update.grade = 2;
		Console.Write ("6. UpdatePlayerDTO as Hashtable:");
		// Only the two fields that were set appear, and Hashtable order is unspecified, so the
		// pairs may print in either order.
		foreach (DictionaryEntry entry in json.ToHashtable (update))
		{
			Console.Write (" " + entry.Key + "=" + entry.Value);
		}
		Console.WriteLine ();

		// The float values from the table are converted to the field types of SessionRule, which
		// the tests check with 30 and 60.
		SessionRule rule = json.Deserialize<SessionRule> (Table ("id", "r1", "Duration", 30f, "PlayButton", true, "MaxSessionTime", 60f));
		Console.WriteLine ("7. SessionRule " + rule.id + ": Duration " + rule.Duration + ", PlayButton " + rule.PlayButton + ", MaxSessionTime " + rule.MaxSessionTime);
	}
}
