/*
 * Plain data for one level: its number, stars, subtopic statistics and interactable flag.
 */
using Syranex.Core.Entities.Statistic;
using System.Collections.Generic;

namespace Syranex.Core
{
public struct Level
{
	public int LevelNumber;
	public int Stars;
	public List<SubtopicStatistic> SubtopicStats;
	public bool Interactable;
}
}
