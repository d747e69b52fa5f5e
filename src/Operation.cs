/*
 * Plain data pairing an operation's localised and English names with level counts.
 */
using Syranex.Core.Entities;

namespace Syranex.Core
{
	public struct Operation
	{
		public string LocalisedName;
		public string EnglishName;
		public int LevelsCovered;
		public int LevelsTotal;
	}
}
