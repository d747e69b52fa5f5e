/*
 * Central constants for the game core: three backend base addresses, a network error message, a
 * set of string keys, and a table from system language names to ISO language codes. GetLanguage
 * reads that table through the ISOLanguages property. The property builds the dictionary on first
 * access and returns the same instance on every later call.
 */
using System.Collections.Generic;

namespace Syranex.Core
{
	public class Constants
	{
		/// <summary>
		/// Live, test and local backend base addresses, side by side.
		/// </summary>
		public const string BackendAddressLive = "https://api.backend.example/v1.9/production";
		public const string BackendAddressTest = "https://apitest.backend.example/v1.8/test";
		public const string BackendAddressLocalHost = "http://localhost:8080/";

		/// <summary>
		/// Text to show the player when a network request fails.
		/// </summary>
		public const string NetworkError = "Please check your internet connection";

		/// <summary>
		/// String keys; every value in this group is distinct from the others.
		/// </summary>
		public const string SyranexDeviceId = "syranex_deviceId";
		public const string SyranexUserId = "syranex_userId";
		public const string SyranexPlayerId = "syranex_playerId";

		public const string SyranexBaseSaved = "syranex_baseSaved";
		public const string SyranexStatsSaved = "syranex_statsSaved";
		
		public const string SyranexGoogleClassroomType = "syranex_googleClassroomType";

		public const string SyranexPlayerIdAvatar = "skidosavatar_";

		public const string SyranexTermsAccepted = "syranex_termsAccepted";
		public const string SyranexSkippedSignup = "syranex_skippedSignup";
		public const string SyranexLastQuestionDateBeforeToday = "syranex_lastquestionDateBeforeToday";
		public const string SyranexRemainingMinitues = "syranex_remainingMinutes";
		public const string SyranexSessionLimitReached = "syranex_SessionLimitReached";
		public const string SyranexMaxSessionDurationReached = "syranex_MaxSessionDurationReached";
		public const string SyranexPurchased = "syranex_Purchased";
		public const string AccountConfirmedState = "syranex_AccountConfirmedState";
		public const string ProgrammingProgressionLevel = "syranex_CurrentProgrammingLevel";
        public const string ProgrammingProgressionQuestionsSeen = "syranex_QuestionsSeenInLevel";
        public const string SyranexDayZeroPlayTime = "syranex_DayZeroPlayTime";
        public const string SyranexDailyLimitVideoUrl = "syranex_DailyLimitVideoUrl";
        public const string SyranexSubscriptionVideoUrl = "syranex_SubscriptionVideoUrl";
		
		/// <summary>
		/// Stays null until ISOLanguages is first read, then holds the table built there.
		/// </summary>
		private static Dictionary<string, string> _iosLanguages;
		
		public Constants ()
		{
		}

		/// <summary>
		/// Looks the name up exactly as given, and dictionary keys are case-sensitive. For example,
		/// "French" gives "fr", while "french" or "Klingon" both fall back to the English entry,
		/// "en". A null argument makes ContainsKey throw.
		/// </summary>
		public static string GetLanguage (string systemLanguage)
		{
			string language;
				
			if (ISOLanguages.ContainsKey(systemLanguage))
			{
				language = ISOLanguages[systemLanguage];
			}
			else
			{
				language = ISOLanguages["English"];
			}

			return language;
		}

		/// <summary>
		/// Built lazily and exposed as the live dictionary, so a caller that adds or removes
		/// entries changes what every later GetLanguage call sees.
		/// </summary>
		public static Dictionary<string, string> ISOLanguages
		{
			get
			{
				if (_iosLanguages == null)
				{
					//mapping from iPhone's language settings to ISO
					_iosLanguages = new Dictionary<string, string>();
					_iosLanguages.Add("Afrikaans", "af");
					_iosLanguages.Add("Arabic", "ar");
					_iosLanguages.Add("Basque", "eu");
					_iosLanguages.Add("Belarusian", "be");
					_iosLanguages.Add("Bulgarian", "bg");
					_iosLanguages.Add("Catalan", "ca");
					_iosLanguages.Add("Chinese", "zh");
					_iosLanguages.Add("Czech", "cs");
					_iosLanguages.Add("Danish", "da");
					_iosLanguages.Add("Dutch", "nl");
					_iosLanguages.Add("English", "en");
					_iosLanguages.Add("Estonian", "et");
					_iosLanguages.Add("Faroese", "fo");
					_iosLanguages.Add("Finnish", "fi");
					_iosLanguages.Add("French", "fr");
					_iosLanguages.Add("German", "de");
					_iosLanguages.Add("Greek", "el");
					// This value and the Indonesian one hold two codes joined by ", ", and
					// GetLanguage returns that whole string as it is.
					_iosLanguages.Add("Hebrew", "he, iw");
					_iosLanguages.Add("Icelandic", "is");
					_iosLanguages.Add("Indonesian", "id, in");
					_iosLanguages.Add("Italian", "it");
					_iosLanguages.Add("Japanese", "ja");
					_iosLanguages.Add("Korean", "ko");
					_iosLanguages.Add("Latvian", "lv");
					_iosLanguages.Add("Lithuanian", "lt");
					_iosLanguages.Add("Norwegian", "no");
					_iosLanguages.Add("Polish", "pl");
					_iosLanguages.Add("Portuguese", "pt");
					_iosLanguages.Add("Romanian", "ro");
					_iosLanguages.Add("Russian", "ru");
					_iosLanguages.Add("Serbo-Croatian", "sh");
					_iosLanguages.Add("Slovak", "sk");
					_iosLanguages.Add("Slovenian", "sl");
					_iosLanguages.Add("Spanish", "es");
					_iosLanguages.Add("Swedish", "sv");
					_iosLanguages.Add("Thai", "th");
					_iosLanguages.Add("Turkish", "tr");
					_iosLanguages.Add("Ukrainian", "uk");
					_iosLanguages.Add("Vietnamese", "vi");
					
					// Several names share one code; here both Chinese variants give "zh" and
					// Unknown gives "en".
					_iosLanguages.Add("ChineseSimplified", "zh");
					_iosLanguages.Add("ChineseTraditional", "zh");
					_iosLanguages.Add("Unknown", "en");
                
                 	// Dictionary.Add throws on a key already present, so a new entry must use a
                 	// name not in the list above.
                 	_iosLanguages.Add("Hungarian", "hu");
				}
				
				return _iosLanguages;
			}
		}
	}
}
