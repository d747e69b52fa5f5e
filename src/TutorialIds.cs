/*
 * Maps tutorial ids to subtopic id strings and back with two switch statements that must be kept
 * in step. For every named TutorialId except None, passing the returned string to
 * GetTutorialIdBySubtopicId gives the same id back; None and unknown values fall to each method's
 * default.
 */
using System;

namespace Syranex.Core
{
[Serializable]
public class TutorialIds
{
	
	/// <summary>
	/// Values are fixed explicitly, so the numbers stay stable if members are reordered; None is
	/// zero, the default.
	/// </summary>
	public enum TutorialId {
		None = 0,
		BirdsEyeLevelOne = 1,
		BirdsEyePicture = 2,
		BirdsEyeHybrid = 3,
		BirdsEyeTurns = 4,
		BirdsEyeIndex = 5,
		BirdsEyeText = 6,
		DeleteButton = 7,
		TurnsHybrid = 8,
		SelectInConsole = 9
	};


	/// <summary>
	/// An id with no case, such as None or a cast integer like 42, gets a marker string rather than
	/// an exception, and that string maps back to None.
	/// </summary>
	public static string GetSubtopicIdByTutorialId(TutorialId tutorialId, string language)
	{
		switch (tutorialId)
		{
            case TutorialId.BirdsEyeLevelOne:
                return "4a8fd8db-c7f2-410c-97ee-d88340cce72a";
            case TutorialId.BirdsEyePicture:
                return "7eaa1f21-74ff-499e-9dc1-ac861d1182f6";
            case TutorialId.BirdsEyeHybrid:
                return "0974f8a8-5bb6-4137-8629-154fc69848fa";
            case TutorialId.BirdsEyeText:
                return "573ff926-cf4d-40b9-af82-9454ee9b2bf1a";
            case TutorialId.BirdsEyeTurns:
                return "573ff926-cf4d-40b9-af82-9454ee9b2bf1";
            case TutorialId.BirdsEyeIndex:
                return "1602e1d1-e62d-4c49-a576-dcc6410faf28";
            case TutorialId.DeleteButton:
                return "0974f8a8-5bb6-4137-8629-154fc69848fa2";
            case TutorialId.SelectInConsole:
                return "0974f8a8-5bb6-4137-8629-154fc69848fa3";
            case TutorialId.TurnsHybrid:
                return "573ff926-cf4d-40b9-af82-9454ee9b2bf12";
            default:
				return "NOT A VALID TUTORIAL ID!";
		}
	}
		
	/// <summary>
	/// Matching is exact and case-sensitive; a null or unmatched string falls to the default and
	/// returns None rather than throwing.
	/// </summary>
	public static TutorialId GetTutorialIdBySubtopicId(string subtopicid)
	{
		switch (subtopicid) 
		{
            case "4a8fd8db-c7f2-410c-97ee-d88340cce72a":
                return TutorialId.BirdsEyeLevelOne;

            case "7eaa1f21-74ff-499e-9dc1-ac861d1182f6":
                return TutorialId.BirdsEyePicture;

            case "0974f8a8-5bb6-4137-8629-154fc69848fa":
                return TutorialId.BirdsEyeHybrid;

            case "573ff926-cf4d-40b9-af82-9454ee9b2bf1a":
                return TutorialId.BirdsEyeText;

            case "573ff926-cf4d-40b9-af82-9454ee9b2bf1":
                return TutorialId.BirdsEyeTurns;

            case "1602e1d1-e62d-4c49-a576-dcc6410faf28":
                return TutorialId.BirdsEyeIndex;

            case "0974f8a8-5bb6-4137-8629-154fc69848fa2":
                return TutorialId.DeleteButton;

            case "0974f8a8-5bb6-4137-8629-154fc69848fa3":
                return TutorialId.SelectInConsole;

            case "573ff926-cf4d-40b9-af82-9454ee9b2bf12":
                return TutorialId.TurnsHybrid;

			default:
				return TutorialId.None;
		}
	}
}
}
