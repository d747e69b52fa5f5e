/*
 * Extends ADbObject with duration, play button and maximum session time fields.
 */
using Syranex.Core.Entities;

namespace Syranex.Core
{
public class SessionRule : ADbObject
{
	public int Duration;
	public bool PlayButton;

	public int MaxSessionTime;
	public SessionRule ()
	{
	}
}
}
