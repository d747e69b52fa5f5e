/*
 * Checks the lookup tables: a language name gives its code and an unlisted name gives "en". Each
 * tutorial except None maps to a subtopic id that maps back to it, and an unknown subtopic gives
 * None.
 */
using System;
using Syranex.Core;
using Xunit;

public class TableTests
{
	[Fact]
	public void LanguageNameGivesItsCodeAndAnUnlistedOneGivesEnglish ()
	{
		Assert.Equal ("sv", Constants.GetLanguage ("Swedish"));
		Assert.Equal ("en", Constants.GetLanguage ("Klingon"));
	}

	[Fact]
	public void EachTutorialGoesToItsSubtopicAndBack ()
	{
		foreach (TutorialIds.TutorialId tutorial in Enum.GetValues (typeof (TutorialIds.TutorialId)))
		{
			if (tutorial == TutorialIds.TutorialId.None)
			{
				continue;
			}
			string subtopicId = TutorialIds.GetSubtopicIdByTutorialId (tutorial, "en");
			Assert.Equal (tutorial, TutorialIds.GetTutorialIdBySubtopicId (subtopicId));
		}
		Assert.Equal (TutorialIds.TutorialId.None, TutorialIds.GetTutorialIdBySubtopicId ("no-such-subtopic"));
	}
}
